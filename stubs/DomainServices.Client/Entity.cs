// Stand-in for WCF RIA Services (client): the base of the generated entities. It checks a property's
// rules before a value is stored and, once the entity sits in an EntitySet, keeps its original
// values from the first change on, so that DomainContext.SubmitChanges can send the change.
namespace System.ServiceModel.DomainServices.Client {
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Reflection;

    public abstract class Entity : INotifyPropertyChanged {

        internal EntitySet EntitySet;

        // A copy of the entity as it was before its first change; null while it is unchanged.
        internal Entity Original;

        public event PropertyChangedEventHandler PropertyChanged;

        public abstract object GetIdentity();

        protected void RaiseDataMemberChanging(string propertyName) {
            if (this.EntitySet == null) {
                return;
            }
            if ((this.EntitySet.Operations & EntitySetOperations.Edit) == 0) {
                throw new InvalidOperationException("The set of " + this.GetType().Name + " allows no edits.");
            }
            if (this.Original == null) {
                this.Original = (Entity)this.MemberwiseClone();
            }
        }

        protected void RaiseDataMemberChanged(string propertyName) {
            this.RaisePropertyChanged(propertyName);
        }

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null) {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        // Throws ValidationException when the value breaks one of the property's validation
        // attributes, and InvalidOperationException when [Editable(false)] forbids the change:
        // with AllowInitialValue the property takes its first value, while it still holds its default.
        protected void ValidateProperty(string propertyName, object value) {
            PropertyInfo property = this.GetType().GetProperty(propertyName);
            EditableAttribute editable = (EditableAttribute)Attribute.GetCustomAttribute(property, typeof(EditableAttribute));
            if (editable != null && !editable.AllowEdit) {
                object defaultValue = property.PropertyType.IsValueType ? Activator.CreateInstance(property.PropertyType) : null;
                if (!editable.AllowInitialValue || !object.Equals(property.GetValue(this), defaultValue)) {
                    throw new InvalidOperationException("The property " + propertyName + " can't be changed.");
                }
            }
            Validator.ValidateProperty(value, new ValidationContext(this, null, null) { MemberName = propertyName });
        }
    }
}
