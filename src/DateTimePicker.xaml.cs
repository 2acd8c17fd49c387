/*
 * Implements a date-and-time picker where tapping the shown text opens a popup keypad and the user
 * types twelve digits one by one for day, month, year, hour and minute. Each keypad tap goes
 * through Button_Tapped_1 into SetDateText, which appends the digit to VisibleDate, inserts
 * separators and redraws a masked template in txtSelectedDate while txtGuide prompts for the next
 * part. After the twelfth digit the popup closes and ValidateDate parses the text into a DateTime,
 * storing it in both the selectedDate field and the SelectedDate dependency property. Changes to
 * that property raise SelectedItemChanged once construction has finished.
 */
using System;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Animation;

// Dokumentację elementu Kontrolka użytkownika można znaleźć pod adresem http://go.microsoft.com/fwlink/?LinkId=234236

namespace MojeSpotkania
{
    public sealed partial class DateTimePicker : UserControl
    {
        public static readonly DependencyProperty AllowNullProperty = DependencyProperty.Register("AllowNull", typeof(bool), typeof(DateTimePicker), new PropertyMetadata(true));
        public bool AllowNull { get { return (bool)GetValue(AllowNullProperty); } set { SetValue(AllowNullProperty, value); } }

        /// <summary>
        /// Registering OnSelectedItemChanged makes the event follow every value change of the
        /// dependency property, whether it comes from the setter or from ValidateDate.
        /// </summary>
        public static readonly DependencyProperty SelectedDateProperty = DependencyProperty.Register("SelectedDate", typeof(DateTime?), typeof(DateTimePicker), new PropertyMetadata(null, new PropertyChangedCallback(OnSelectedItemChanged)));
        /// <summary>
        /// Backing field read by the getter; the setter and ValidateDate both update it together
        /// with the dependency property.
        /// </summary>
        DateTime? selectedDate;
        public DateTime? SelectedDate
        {
            get
            {
                return selectedDate;
            }
            set
            {
                // A null value becomes the default DateTime: day 1, month 1, year 1, midnight.
                DateTime data = value ?? new DateTime(); // brak daty (null) pokazuje "Wybierz datę"
                // Parts are joined without zero padding, so the default value formats as "1.1.1
                // 0:0" and a time of 9:05 appears as "9:5".
                string dateString = data.Day + "." + data.Month + "." + data.Year + " " + data.Hour + ":" + data.Minute;
                // Any value equal to that first moment, null or not, shows the prompt in sky blue
                // instead of a date.
                if(dateString == "1.1.1 0:0")
                {
                    txtSelectedDate.Text = "Wybierz datę";
                    txtSelectedDate.Foreground = new SolidColorBrush(Windows.UI.Colors.SkyBlue);
                }
                else
                {
                    txtSelectedDate.Text = dateString;
                    txtSelectedDate.Foreground = new SolidColorBrush(Windows.UI.Colors.White);
                }
                selectedDate = value;
                // Writing the dependency property after the field triggers OnSelectedItemChanged
                // when the new value differs from the stored one.
                SetValue(SelectedDateProperty, value);
            }
        }
        public event RoutedEventHandler SelectedItemChanged;
        private static void OnSelectedItemChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            DateTimePicker picker = (DateTimePicker)d;
            // The field starts true and the constructor clears it after InitializeComponent, so
            // property changes made while the XAML loads raise no event.
            if (picker.initializing)
                return;
            picker.initializing = true;
            picker.initializing = false;
            // raise the event
            if (picker.SelectedItemChanged != null)
                picker.SelectedItemChanged(d, new RoutedEventArgs());
        }


        public DateTimePicker()
            : base()
        {
            this.InitializeComponent();
            // Only from here on do property changes reach SelectedItemChanged.
            initializing = false;

            // The popup theme transition animates the keypad panel when it appears.
            this.dtPanel.Transitions = new TransitionCollection();
            this.dtPanel.Transitions.Add(new PopupThemeTransition());
        }

        bool initializing = true;
        /// <summary>
        /// Position of the next digit, 1 to 12; values above 12 match no case in SetDateText, so
        /// further taps do nothing until the text is tapped again.
        /// </summary>
        int InputCounter = 1;
        /// <summary>
        /// Digits and separators typed so far, without the underscore mask.
        /// </summary>
        string VisibleDate = "";

        private void TextBlock_Tapped_1(object sender, TappedRoutedEventArgs e)
        {
            // The popup is moved down 50 units only on the first open; wasOffseted keeps later
            // taps from shifting it again.
            if(wasOffseted == false)
            {
                dtKeyboard.VerticalOffset += 50;
                wasOffseted = true;
            }
            // Restarting at 1 discards any half-entered value, while selectedDate keeps its old
            // value until a full entry validates.
            InputCounter = 1;
            dtKeyboard.IsOpen = true;
            txtSelectedDate.Text = "_ _._ _._ _ _ _  _ _:_ _";
        }

        bool wasOffseted = false;

        private void Button_Tapped_1(object sender, TappedRoutedEventArgs e)
        {
            Button b = (Button)sender;
            // The button's content is the character appended, so each keypad button's label must
            // be one digit.
            string clickedChar = b.Content.ToString();

            SetDateText(clickedChar);
        }

        private void SetDateText(string entered)
        {
            // Cases 3, 5, 9 and 11 add a separator (".", ".", " ", ":") before the digit, so
            // twelve digits build DD.MM.YYYY HH:MM, 16 characters.
            switch (InputCounter)
            {
                case 1:
                    {
                        VisibleDate = entered;
                        this.txtSelectedDate.Text = VisibleDate + "_._ _._ _ _ _  _ _:_ _";
                        break;
                    }
                case 2:
                    {
                        VisibleDate += entered;
                        this.txtSelectedDate.Text = VisibleDate + "._ _._ _ _ _  _ _:_ _";
                        // The guide text changes after the second digit of each part, at counts 2,
                        // 4, 8 and 10.
                        txtGuide.Text = "Podaj miesiąc";
                        break;
                    }
                case 3:
                    {
                        VisibleDate += ".";
                        VisibleDate += entered;
                        this.txtSelectedDate.Text = VisibleDate + "_._ _ _ _  _ _:_ _";
                        break;
                    }
                case 4:
                    {
                        if (VisibleDate == null)
                        {
                            VisibleDate = "";
                        }
                        VisibleDate += entered;
                        this.txtSelectedDate.Text = VisibleDate + "._ _ _ _  _ _:_ _";
                        txtGuide.Text = "Podaj rok";
                        break;
                    }
                case 5:
                    {
                        VisibleDate += ".";
                        VisibleDate += entered;
                        this.txtSelectedDate.Text = VisibleDate + "_ _ _  _ _:_ _";
                        break;
                    }
                case 6:
                    {
                        if (VisibleDate == null)
                        {
                            VisibleDate = "";
                        }
                        VisibleDate += entered;
                        this.txtSelectedDate.Text = VisibleDate + "_ _  _ _:_ _";
                        break;
                    }
                case 7:
                    {
                        if (VisibleDate == null)
                        {
                            VisibleDate = "";
                        }
                        VisibleDate += entered;
                        this.txtSelectedDate.Text = VisibleDate + "_  _ _:_ _";
                        break;
                    }
                case 8:
                    {
                        if (VisibleDate == null)
                        {
                            VisibleDate = "";
                        }
                        VisibleDate += entered;
                        this.txtSelectedDate.Text = VisibleDate + " _ _:_ _";
                        txtGuide.Text = "Podaj godzinę";
                        break;
                    }
                case 9:
                    {
                        VisibleDate += " ";
                        VisibleDate += entered;
                        this.txtSelectedDate.Text = VisibleDate + "_:_ _";
                        break;
                    }
                case 10:
                    {
                        if (VisibleDate == null)
                        {
                            VisibleDate = "";
                        }
                        VisibleDate += entered;
                        this.txtSelectedDate.Text = VisibleDate + ":_ _";
                        txtGuide.Text = "Podaj minuty";
                        break;
                    }
                case 11:
                    {
                        VisibleDate += ":";
                        VisibleDate += entered;
                        this.txtSelectedDate.Text = VisibleDate + "_";
                        break;
                    }
                case 12:
                    {
                        if (VisibleDate == null)
                        {
                            VisibleDate = "";
                        }
                        VisibleDate += entered;
                        this.txtSelectedDate.Text = VisibleDate;
                        dtKeyboard.IsOpen = false;//hide keyboard
                        // ValidateDate reads txtSelectedDate rather than VisibleDate, so the text
                        // set just above must already hold all 16 characters.
                        ValidateDate();
                        break;
                    }
            }
            // Incremented after every call, including case 12.
            InputCounter++;
        }

        private void ValidateDate()
        {
            DateTime returned;
            string text = txtSelectedDate.Text;
            // Fixed positions: day at indices 0-1, month 3-4, year 6-9, hour 11-12, minute 14-15;
            // indices 2, 5, 10 and 13 hold the separators SetDateText inserted.
            int Day = Convert.ToInt32(text[0].ToString() + text[1].ToString());
            int Month = Convert.ToInt32(text[3].ToString() + text[4].ToString());
            int Year = Convert.ToInt32(text[6].ToString() + text[7].ToString() + text[8].ToString() + text[9].ToString());

            int Hour = Convert.ToInt32(text[11].ToString() + text[12].ToString());
            int Minute = Convert.ToInt32(text[14].ToString() + text[15].ToString());
            try
            {
                // The DateTime constructor throws ArgumentOutOfRangeException when a part is out
                // of range, such as month 13, day 31 in a 30-day month or hour 24, which lands in
                // the catch.
                returned = new DateTime(Year, Month, Day, Hour, Minute, 0);
                this.selectedDate = returned;
                // Setting the dependency property directly rather than through SelectedDate keeps
                // the typed text with its leading zeros instead of the unpadded form the setter
                // would write.
                SetValue(SelectedDateProperty, returned);
                txtSelectedDate.Foreground = new SolidColorBrush(Windows.UI.Colors.White);
            }
            catch (Exception)
            {
                // On failure selectedDate and the property keep their earlier value; only the
                // display changes to the error text.
                txtSelectedDate.Text = "Błędny format";
                txtSelectedDate.Foreground = new SolidColorBrush(Windows.UI.Colors.SkyBlue);
            }
        }
    }
}
