using Xamarin.Forms.Xaml;

// Every page and view of the app is compiled (XamlC), those that do not say so themselves too.
[assembly: XamlCompilation(XamlCompilationOptions.Compile)]
