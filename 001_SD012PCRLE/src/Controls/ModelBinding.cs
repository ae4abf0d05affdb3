using System.ComponentModel;
using System.Windows.Forms;

namespace SD012_PCR_LE.Controls
{
    /// <summary>
    /// Under Mono, Windows Forms data binding follows neither a model's INotifyPropertyChanged nor an
    /// ErrorProvider's DataSource. Follow has the controls bound through a binding source read its model
    /// again at each change, and the error providers over that source show the model's IDataErrorInfo errors.
    /// </summary>
    public static class ModelBinding
    {
        public static void Follow(BindingSource source, params ErrorProvider[] errors)
        {
            ((INotifyPropertyChanged)source.DataSource).PropertyChanged += (sender, e) => Show(source, errors);
            Show(source, errors);
        }

        private static void Show(BindingSource source, ErrorProvider[] errors)
        {
            var errorInfo = source.DataSource as IDataErrorInfo;
            foreach (Binding binding in source.CurrencyManager.Bindings)
            {
                if (!binding.Control.Focused)
                {
                    binding.ReadValue();
                }
                foreach (var provider in errors)
                {
                    if (errorInfo != null && binding.PropertyName == "Text")
                    {
                        provider.SetError(binding.Control, errorInfo[binding.BindingMemberInfo.BindingField]);
                    }
                }
            }
        }
    }
}
