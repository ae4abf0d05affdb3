/*
 * Derived models supply the check in ValidateImpl; each Validate call stores its result in
 * IsValid, which raises PropertyChanged("IsValid") only when the stored value actually changes.
 */
using Common;

namespace SD012_PCR_LE.BindingModel
{
    public abstract class ValidatableBindingModelBase : NotifyPropertyChangedBase
    {
        private bool _isValid;

        protected abstract bool ValidateImpl();

        public void Validate()
        {
            IsValid = ValidateImpl();
        }

        public bool IsValid
        {
            get { return _isValid; }

            protected set
            {
                if (_isValid == value) return;

                _isValid = value;
                RaisePropertyChanged("IsValid");
            }
        }
    }
}
