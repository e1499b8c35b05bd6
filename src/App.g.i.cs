// What the XAML compiler would generate from App.xaml, kept in step with it by hand.
namespace CustomDrillDown
{
    partial class App
    {
        static void Main(string[] args)
        {
            global::Windows.UI.Xaml.Application.Start((p) => new App());
        }

        public void InitializeComponent()
        {
        }
    }
}
