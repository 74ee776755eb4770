namespace SLBestPractices.Web {
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;
    using System.ServiceModel.DomainServices.Client;


    /// <summary>
    /// The 'Item' entity class.
    /// </summary>
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/SLBestPractices.Web")]
    public sealed class Item : Entity {

        private int _id;

        private string _itemColor;

        private string _itemDescription;

        private string _itemName;

        /// <summary>
        /// Initializes a new instance of the <see cref="Item"/> class.
        /// </summary>
        public Item() {
        }

        /// <summary>
        /// Gets or sets the 'id' value.
        /// </summary>
        [DataMember()]
        [Editable(false, AllowInitialValue=true)]
        [Key()]
        [RoundtripOriginal()]
        public int id {
            get {
                return this._id;
            }
            set {
                if ((this._id != value)) {
                    // [Editable(false, AllowInitialValue=true)] is enforced here, so the key takes
                    // a first value and no later change. The data-member change events are not
                    // raised for it.
                    this.ValidateProperty("id", value);
                    this._id = value;
                    this.RaisePropertyChanged("id");
                }
            }
        }

        /// <summary>
        /// Gets or sets the 'ItemColor' value.
        /// </summary>
        [DataMember()]
        [Required()]
        [StringLength(50)]
        public string ItemColor {
            get {
                return this._itemColor;
            }
            set {
                // An equal value returns early, skipping notification, validation and change
                // tracking.
                if ((this._itemColor != value)) {
                    this.RaiseDataMemberChanging("ItemColor");
                    this.ValidateProperty("ItemColor", value);
                    this._itemColor = value;
                    this.RaiseDataMemberChanged("ItemColor");
                }
            }
        }

        /// <summary>
        /// Gets or sets the 'ItemDescription' value.
        /// </summary>
        [DataMember()]
        [Required()]
        [StringLength(200)]
        public string ItemDescription {
            get {
                return this._itemDescription;
            }
            set {
                if ((this._itemDescription != value)) {
                    this.RaiseDataMemberChanging("ItemDescription");
                    // Description allows up to 200 characters, unlike the 50 for name and color;
                    // 201 characters fail validation.
                    this.ValidateProperty("ItemDescription", value);
                    this._itemDescription = value;
                    this.RaiseDataMemberChanged("ItemDescription");
                }
            }
        }

        /// <summary>
        /// Gets or sets the 'ItemName' value.
        /// </summary>
        [DataMember()]
        [Required()]
        [StringLength(50)]
        public string ItemName {
            get {
                return this._itemName;
            }
            set {
                if ((this._itemName != value)) {
                    this.RaiseDataMemberChanging("ItemName");
                    this.ValidateProperty("ItemName", value);
                    this._itemName = value;
                    this.RaiseDataMemberChanged("ItemName");
                }
            }
        }

        /// <summary>
        /// Computes a value from the key fields that uniquely identifies this entity instance.
        /// </summary>
        /// <returns>An object instance that uniquely identifies this entity instance.</returns>
        public override object GetIdentity() {
            // Identity is the key alone, so Items sharing an id are treated as one entity in the
            // set.
            return this._id;
        }
    }
}
