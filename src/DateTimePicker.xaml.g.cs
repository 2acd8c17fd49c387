#pragma warning disable 1591

namespace MojeSpotkania
{
    partial class DateTimePicker : 
        global::Windows.UI.Xaml.Controls.UserControl, 
        global::Windows.UI.Xaml.Markup.IComponentConnector
    {
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.TextBlock txtSelectedDate;
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.Primitives.Popup dtKeyboard;
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.StackPanel dtPanel;
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.TextBlock txtGuide;
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private bool _contentLoaded;

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent()
        {
            if (_contentLoaded)
                return;

            _contentLoaded = true;
            global::Windows.UI.Xaml.Application.LoadComponent(this, new global::System.Uri("ms-appx:///DateTimePicker.xaml"), global::Windows.UI.Xaml.Controls.Primitives.ComponentResourceLocation.Application);
 
            txtSelectedDate = (global::Windows.UI.Xaml.Controls.TextBlock)this.FindName("txtSelectedDate");
            dtKeyboard = (global::Windows.UI.Xaml.Controls.Primitives.Popup)this.FindName("dtKeyboard");
            dtPanel = (global::Windows.UI.Xaml.Controls.StackPanel)this.FindName("dtPanel");
            txtGuide = (global::Windows.UI.Xaml.Controls.TextBlock)this.FindName("txtGuide");
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void Connect(int connectionId, object target)
        {
            switch(connectionId)
            {
                case 1:
                    {
                        global::Windows.UI.Xaml.UIElement element1 = (global::Windows.UI.Xaml.UIElement)(target);
                        global::System.Runtime.InteropServices.WindowsRuntime.WindowsRuntimeMarshal.AddEventHandler<global::Windows.UI.Xaml.Input.TappedEventHandler>(new global::System.Func<global::Windows.UI.Xaml.Input.TappedEventHandler, global::System.Runtime.InteropServices.WindowsRuntime.EventRegistrationToken>(element1.add_Tapped), new global::System.Action<global::System.Runtime.InteropServices.WindowsRuntime.EventRegistrationToken>(element1.remove_Tapped), (global::System.Object sender, global::Windows.UI.Xaml.Input.TappedRoutedEventArgs e)=>TextBlock_Tapped_1(sender, e));
                    }
                    break;
                case 2:
                    {
                        global::Windows.UI.Xaml.UIElement element2 = (global::Windows.UI.Xaml.UIElement)(target);
                        global::System.Runtime.InteropServices.WindowsRuntime.WindowsRuntimeMarshal.AddEventHandler<global::Windows.UI.Xaml.Input.TappedEventHandler>(new global::System.Func<global::Windows.UI.Xaml.Input.TappedEventHandler, global::System.Runtime.InteropServices.WindowsRuntime.EventRegistrationToken>(element2.add_Tapped), new global::System.Action<global::System.Runtime.InteropServices.WindowsRuntime.EventRegistrationToken>(element2.remove_Tapped), (global::System.Object sender, global::Windows.UI.Xaml.Input.TappedRoutedEventArgs e)=>Button_Tapped_1(sender, e));
                    }
                    break;
                case 3:
                    {
                        global::Windows.UI.Xaml.UIElement element3 = (global::Windows.UI.Xaml.UIElement)(target);
                        global::System.Runtime.InteropServices.WindowsRuntime.WindowsRuntimeMarshal.AddEventHandler<global::Windows.UI.Xaml.Input.TappedEventHandler>(new global::System.Func<global::Windows.UI.Xaml.Input.TappedEventHandler, global::System.Runtime.InteropServices.WindowsRuntime.EventRegistrationToken>(element3.add_Tapped), new global::System.Action<global::System.Runtime.InteropServices.WindowsRuntime.EventRegistrationToken>(element3.remove_Tapped), (global::System.Object sender, global::Windows.UI.Xaml.Input.TappedRoutedEventArgs e)=>Button_Tapped_1(sender, e));
                    }
                    break;
                case 4:
                    {
                        global::Windows.UI.Xaml.UIElement element4 = (global::Windows.UI.Xaml.UIElement)(target);
                        global::System.Runtime.InteropServices.WindowsRuntime.WindowsRuntimeMarshal.AddEventHandler<global::Windows.UI.Xaml.Input.TappedEventHandler>(new global::System.Func<global::Windows.UI.Xaml.Input.TappedEventHandler, global::System.Runtime.InteropServices.WindowsRuntime.EventRegistrationToken>(element4.add_Tapped), new global::System.Action<global::System.Runtime.InteropServices.WindowsRuntime.EventRegistrationToken>(element4.remove_Tapped), (global::System.Object sender, global::Windows.UI.Xaml.Input.TappedRoutedEventArgs e)=>Button_Tapped_1(sender, e));
                    }
                    break;
                case 5:
                    {
                        global::Windows.UI.Xaml.UIElement element5 = (global::Windows.UI.Xaml.UIElement)(target);
                        global::System.Runtime.InteropServices.WindowsRuntime.WindowsRuntimeMarshal.AddEventHandler<global::Windows.UI.Xaml.Input.TappedEventHandler>(new global::System.Func<global::Windows.UI.Xaml.Input.TappedEventHandler, global::System.Runtime.InteropServices.WindowsRuntime.EventRegistrationToken>(element5.add_Tapped), new global::System.Action<global::System.Runtime.InteropServices.WindowsRuntime.EventRegistrationToken>(element5.remove_Tapped), (global::System.Object sender, global::Windows.UI.Xaml.Input.TappedRoutedEventArgs e)=>Button_Tapped_1(sender, e));
                    }
                    break;
                case 6:
                    {
                        global::Windows.UI.Xaml.UIElement element6 = (global::Windows.UI.Xaml.UIElement)(target);
                        global::System.Runtime.InteropServices.WindowsRuntime.WindowsRuntimeMarshal.AddEventHandler<global::Windows.UI.Xaml.Input.TappedEventHandler>(new global::System.Func<global::Windows.UI.Xaml.Input.TappedEventHandler, global::System.Runtime.InteropServices.WindowsRuntime.EventRegistrationToken>(element6.add_Tapped), new global::System.Action<global::System.Runtime.InteropServices.WindowsRuntime.EventRegistrationToken>(element6.remove_Tapped), (global::System.Object sender, global::Windows.UI.Xaml.Input.TappedRoutedEventArgs e)=>Button_Tapped_1(sender, e));
                    }
                    break;
                case 7:
                    {
                        global::Windows.UI.Xaml.UIElement element7 = (global::Windows.UI.Xaml.UIElement)(target);
                        global::System.Runtime.InteropServices.WindowsRuntime.WindowsRuntimeMarshal.AddEventHandler<global::Windows.UI.Xaml.Input.TappedEventHandler>(new global::System.Func<global::Windows.UI.Xaml.Input.TappedEventHandler, global::System.Runtime.InteropServices.WindowsRuntime.EventRegistrationToken>(element7.add_Tapped), new global::System.Action<global::System.Runtime.InteropServices.WindowsRuntime.EventRegistrationToken>(element7.remove_Tapped), (global::System.Object sender, global::Windows.UI.Xaml.Input.TappedRoutedEventArgs e)=>Button_Tapped_1(sender, e));
                    }
                    break;
                case 8:
                    {
                        global::Windows.UI.Xaml.UIElement element8 = (global::Windows.UI.Xaml.UIElement)(target);
                        global::System.Runtime.InteropServices.WindowsRuntime.WindowsRuntimeMarshal.AddEventHandler<global::Windows.UI.Xaml.Input.TappedEventHandler>(new global::System.Func<global::Windows.UI.Xaml.Input.TappedEventHandler, global::System.Runtime.InteropServices.WindowsRuntime.EventRegistrationToken>(element8.add_Tapped), new global::System.Action<global::System.Runtime.InteropServices.WindowsRuntime.EventRegistrationToken>(element8.remove_Tapped), (global::System.Object sender, global::Windows.UI.Xaml.Input.TappedRoutedEventArgs e)=>Button_Tapped_1(sender, e));
                    }
                    break;
                case 9:
                    {
                        global::Windows.UI.Xaml.UIElement element9 = (global::Windows.UI.Xaml.UIElement)(target);
                        global::System.Runtime.InteropServices.WindowsRuntime.WindowsRuntimeMarshal.AddEventHandler<global::Windows.UI.Xaml.Input.TappedEventHandler>(new global::System.Func<global::Windows.UI.Xaml.Input.TappedEventHandler, global::System.Runtime.InteropServices.WindowsRuntime.EventRegistrationToken>(element9.add_Tapped), new global::System.Action<global::System.Runtime.InteropServices.WindowsRuntime.EventRegistrationToken>(element9.remove_Tapped), (global::System.Object sender, global::Windows.UI.Xaml.Input.TappedRoutedEventArgs e)=>Button_Tapped_1(sender, e));
                    }
                    break;
                case 10:
                    {
                        global::Windows.UI.Xaml.UIElement element10 = (global::Windows.UI.Xaml.UIElement)(target);
                        global::System.Runtime.InteropServices.WindowsRuntime.WindowsRuntimeMarshal.AddEventHandler<global::Windows.UI.Xaml.Input.TappedEventHandler>(new global::System.Func<global::Windows.UI.Xaml.Input.TappedEventHandler, global::System.Runtime.InteropServices.WindowsRuntime.EventRegistrationToken>(element10.add_Tapped), new global::System.Action<global::System.Runtime.InteropServices.WindowsRuntime.EventRegistrationToken>(element10.remove_Tapped), (global::System.Object sender, global::Windows.UI.Xaml.Input.TappedRoutedEventArgs e)=>Button_Tapped_1(sender, e));
                    }
                    break;
                case 11:
                    {
                        global::Windows.UI.Xaml.UIElement element11 = (global::Windows.UI.Xaml.UIElement)(target);
                        global::System.Runtime.InteropServices.WindowsRuntime.WindowsRuntimeMarshal.AddEventHandler<global::Windows.UI.Xaml.Input.TappedEventHandler>(new global::System.Func<global::Windows.UI.Xaml.Input.TappedEventHandler, global::System.Runtime.InteropServices.WindowsRuntime.EventRegistrationToken>(element11.add_Tapped), new global::System.Action<global::System.Runtime.InteropServices.WindowsRuntime.EventRegistrationToken>(element11.remove_Tapped), (global::System.Object sender, global::Windows.UI.Xaml.Input.TappedRoutedEventArgs e)=>Button_Tapped_1(sender, e));
                    }
                    break;
            }
            this._contentLoaded = true;
        }
    }
}

#pragma warning restore 1591
