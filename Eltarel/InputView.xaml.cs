/*
 * Shows a title, a placeholder and a text box, and raises OnDialogOK or OnDialogCancel when its
 * button handlers run. Reading InputText and closing the view are left to the subscriber.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Eltarel
{
    /// <summary>
    /// A one-line text dialog laid over a page.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class InputView : ContentView
    {
        public event EventHandler OnDialogOK;
        public event EventHandler OnDialogCancel;

        /// <summary>
        /// These properties read and write the XAML controls directly, so they only work after
        /// InitializeComponent has run.
        /// </summary>
        public string LabelTitle
        {
            get { return labelTitle.Text; }
            set { labelTitle.Text = value; }
        }

        public string Placeholder
        {
            get { return inputText.Placeholder; }
            set { inputText.Placeholder = value; }
        }

        public string InputText
        {
            get { return inputText.Text; }
            set { inputText.Text = value; }
        }

        public InputView()
        {
            InitializeComponent();
        }

        void OnOKClicked(object sender, EventArgs e)
        {
            OnDialogOK?.Invoke(this, e);
        }

        void OnCancelClicked(object sender, EventArgs e)
        {
            OnDialogCancel?.Invoke(this, e);
        }
    }
}
