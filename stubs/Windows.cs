// Stand-in for the Windows app platform (UWP): what the app calls. Application.Start is the host:
// it prints the window as text and takes typed lines.
using System;
using System.Collections.Generic;
using System.Linq;
using Windows.ApplicationModel;
using Windows.ApplicationModel.Activation;

namespace Windows.ApplicationModel
{
    public class SuspendingOperation
    {
        // Its own deferral; the app is suspended once it completes it.
        public SuspendingOperation GetDeferral()
        {
            return this;
        }

        public void Complete()
        {
            Console.WriteLine("Suspended");
        }
    }

    public class SuspendingEventArgs
    {
        public SuspendingOperation SuspendingOperation { get; } = new SuspendingOperation();
    }
}

namespace Windows.ApplicationModel.Activation
{
    public enum ApplicationExecutionState
    {
        NotRunning,
        Running,
        Terminated
    }

    public class LaunchActivatedEventArgs
    {
        public ApplicationExecutionState PreviousExecutionState { get; set; }
        public string Arguments { get; }
    }
}

namespace Windows.UI.Xaml
{
    public class RoutedEventArgs
    {
    }

    public class Application
    {
        public event EventHandler<SuspendingEventArgs> Suspending;

        protected virtual void OnLaunched(LaunchActivatedEventArgs args)
        {
        }

        // Each start is a new run: a new window, the app created and launched, then typed lines.
        public static void Start(Func<object, Application> callback)
        {
            Window.Current = new Window();
            // The callback gets null here, where UWP passes it an
            // ApplicationInitializationCallbackParams.
            Application app = callback(null);
            ApplicationExecutionState state = ApplicationExecutionState.NotRunning;
            string line = "launch";
            do
            {
                if (line == "launch")
                {
                    app.OnLaunched(new LaunchActivatedEventArgs { PreviousExecutionState = state });
                    state = ApplicationExecutionState.Running;
                }
                else if (line == "suspend")
                {
                    app.Suspending?.Invoke(app, new SuspendingEventArgs());
                }
                else
                {
                    Window.Current.Content.Show(line);
                }
            }
            while ((line = Console.ReadLine()) != null);
        }
    }

    public class Window
    {
        public static Window Current { get; internal set; }

        public UIElement Content { get; set; }

        public void Activate()
        {
            Content.Show(null);
        }
    }

    public class UIElement
    {
        internal virtual IEnumerable<UIElement> Inside { get { return new UIElement[0]; } }

        // Takes the typed line, if any, then prints itself.
        internal virtual void Show(string line)
        {
            foreach (UIElement element in Inside)
            {
                element.Show(line);
            }
        }
    }

    public class FrameworkElement : UIElement
    {
        Action<object> bindings;

        // Flows to the elements inside this one.
        public object DataContext
        {
            set
            {
                bindings?.Invoke(value);
                foreach (FrameworkElement element in Inside.OfType<FrameworkElement>())
                {
                    element.DataContext = value;
                }
            }
        }

        // {Binding}: the setter takes each new DataContext.
        public void Bind(Action<object> setter)
        {
            bindings += setter;
        }
    }
}

namespace Windows.UI.Xaml.Controls
{
    using Windows.UI.Xaml.Navigation;

    public class ContentControl : FrameworkElement
    {
        public object Content { get; set; }

        internal override IEnumerable<UIElement> Inside { get { return new[] { Content }.OfType<UIElement>(); } }
    }

    public class Button : ContentControl
    {
        public event EventHandler<RoutedEventArgs> Click;

        internal override void Show(string line)
        {
            if (Equals(line, Content))
            {
                Click?.Invoke(this, new RoutedEventArgs());
            }
            Console.WriteLine("[" + Content + "]");
        }
    }

    public class Grid : FrameworkElement
    {
        public List<UIElement> Children { get; } = new List<UIElement>();

        internal override IEnumerable<UIElement> Inside { get { return Children; } }
    }

    public class Page : ContentControl
    {
        protected virtual void OnNavigatedTo(NavigationEventArgs e)
        {
        }

        internal void NavigatedTo(NavigationEventArgs e)
        {
            OnNavigatedTo(e);
        }
    }

    public class Frame : ContentControl
    {
        public bool Navigate(Type sourcePageType, object parameter)
        {
            // Each call creates a new page and records nothing in this stub, unlike UWP's Frame,
            // which keeps a back stack of visited pages.
            Page page = (Page)Activator.CreateInstance(sourcePageType);
            Content = page;
            page.NavigatedTo(new NavigationEventArgs { Parameter = parameter });
            return true;
        }
    }
}

namespace Windows.UI.Xaml.Navigation
{
    public class NavigationEventArgs
    {
        public object Parameter { get; set; }
    }
}

namespace Windows.UI.Xaml.Media
{
}
