namespace SLBestPractices.Web
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;
    using System.ServiceModel.DomainServices.Client;


    /// <summary>
    /// The 'Customer' entity class.
    /// </summary>
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/SLBestPractices.Web")]
    public sealed class Customer : Entity
    {

        private string _customerCity;

        private string _customerName;

        private int _id;

        private bool _isActive;

        private DateTime _joinedDate;

        /// <summary>
        /// Initializes a new instance of the <see cref="Customer"/> class.
        /// </summary>
        public Customer()
        {
        }

        /// <summary>
        /// Gets or sets the 'CustomerCity' value.
        /// </summary>
        [DataMember()]
        [Required()]
        [StringLength(50)]
        public string CustomerCity
        {
            get
            {
                return this._customerCity;
            }
            set
            {
                // An equal value returns early, so a no-op set raises no notification and no
                // validation.
                if ((this._customerCity != value))
                {
                    // Raised while the old value is still in place, so change tracking records the
                    // state from before the edit.
                    this.RaiseDataMemberChanging("CustomerCity");
                    // Checks [Required] and [StringLength(50)] against the incoming value, before
                    // the field is written; a 51-character city breaks the length rule.
                    this.ValidateProperty("CustomerCity", value);
                    this._customerCity = value;
                    this.RaiseDataMemberChanged("CustomerCity");
                }
            }
        }

        /// <summary>
        /// Gets or sets the 'CustomerName' value.
        /// </summary>
        [DataMember()]
        [Required()]
        [StringLength(50)]
        public string CustomerName
        {
            get
            {
                return this._customerName;
            }
            set
            {
                if ((this._customerName != value))
                {
                    this.RaiseDataMemberChanging("CustomerName");
                    this.ValidateProperty("CustomerName", value);
                    this._customerName = value;
                    this.RaiseDataMemberChanged("CustomerName");
                }
            }
        }

        /// <summary>
        /// Gets or sets the 'id' value.
        /// </summary>
        [DataMember()]
        [Editable(false, AllowInitialValue=true)]
        [Key()]
        [RoundtripOriginal()]
        public int id
        {
            get
            {
                return this._id;
            }
            set
            {
                if ((this._id != value))
                {
                    // ValidateProperty enforces [Editable(false, AllowInitialValue=true)], so the
                    // key can take a first value but not be changed afterwards. Only
                    // PropertyChanged is raised, not the data-member change pair.
                    this.ValidateProperty("id", value);
                    this._id = value;
                    this.RaisePropertyChanged("id");
                }
            }
        }

        /// <summary>
        /// Gets or sets the 'IsActive' value.
        /// </summary>
        [DataMember()]
        public bool IsActive
        {
            get
            {
                return this._isActive;
            }
            set
            {
                if ((this._isActive != value))
                {
                    this.RaiseDataMemberChanging("IsActive");
                    this.ValidateProperty("IsActive", value);
                    this._isActive = value;
                    this.RaiseDataMemberChanged("IsActive");
                }
            }
        }

        /// <summary>
        /// Gets or sets the 'JoinedDate' value.
        /// </summary>
        [DataMember()]
        public DateTime JoinedDate
        {
            get
            {
                return this._joinedDate;
            }
            set
            {
                if ((this._joinedDate != value))
                {
                    // DateTime comparison looks only at ticks, so a value differing only in Kind
                    // counts as equal and is dropped.
                    this.RaiseDataMemberChanging("JoinedDate");
                    this.ValidateProperty("JoinedDate", value);
                    this._joinedDate = value;
                    this.RaiseDataMemberChanged("JoinedDate");
                }
            }
        }

        /// <summary>
        /// Computes a value from the key fields that uniquely identifies this entity instance.
        /// </summary>
        /// <returns>An object instance that uniquely identifies this entity instance.</returns>
        public override object GetIdentity()
        {
            // Identity is the key alone, so two Customers with the same id, for example id 7
            // loaded twice, are treated as one entity in the set.
            return this._id;
        }
    }
}
