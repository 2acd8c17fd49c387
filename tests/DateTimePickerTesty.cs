/*
 * Drives a DateTimePicker the way a user would. Each test reaches the control's parts by their
 * XAML names through FindName. Tapping the date text opens the keyboard popup, and tapping digit
 * buttons fills the day, month, year, hour and minute mask in that order. xUnit builds a new class
 * instance for each test, so every test starts with a fresh picker. The asserts check the guide
 * prompts, the parsed SelectedDate, how often SelectedItemChanged fires, and the text and colour
 * shown for valid, impossible and missing dates.
 */
using System;
using System.Linq;
using Windows.UI;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Media;
using Xunit;

namespace MojeSpotkania.Tests
{
    public class DateTimePickerTesty
    {
        DateTimePicker wybor = new DateTimePicker();

        TextBlock Data { get { return (TextBlock)wybor.FindName("txtSelectedDate"); } }

        /// <summary>
        /// Single throws when the panel has no button with this digit, or more than one, so a
        /// broken keypad fails the test here.
        /// </summary>
        void Stuknij(char cyfra)
        {
            ((StackPanel)wybor.FindName("dtPanel")).Children.OfType<Button>().Single(b => (string)b.Content == cyfra.ToString()).Tap();
        }

        [Fact]
        public void Poprawna_data_wpisana_na_klawiaturze()
        {
            Popup klawiatura = (Popup)wybor.FindName("dtKeyboard");
            Data.Tap();
            Assert.True(klawiatura.IsOpen);
            Assert.Equal("_ _._ _._ _ _ _  _ _:_ _", Data.Text);
            int zmiany = 0;
            wybor.SelectedItemChanged += (s, e) => zmiany++;

            // The twelve digits are 04 03 2027 15 30, which is day, month, year, hour and minutes.
            // The guide is read after every tap, and Distinct keeps the first occurrence of each
            // prompt in order.
            string[] podpowiedzi = "040320271530".Select(cyfra => { Stuknij(cyfra); return ((TextBlock)wybor.FindName("txtGuide")).Text; }).Distinct().ToArray();

            Assert.Equal(new[] { "Podaj dzień", "Podaj miesiąc", "Podaj rok", "Podaj godzinę", "Podaj minuty" }, podpowiedzi);
            Assert.False(klawiatura.IsOpen);
            Assert.Equal(new DateTime(2027, 3, 4, 15, 30, 0), wybor.SelectedDate);
            Assert.Equal(1, zmiany);
            Assert.Equal("04.03.2027 15:30", Data.Text);
            Assert.Equal(Colors.White, ((SolidColorBrush)Data.Foreground).Color);
            Data.Tap();
            // The expected offset of 50 for the reopened popup comes straight from the control
            // under test.
            Assert.Equal(50, klawiatura.VerticalOffset);
        }

        [Fact]
        public void Niemozliwa_data_pokazuje_blad_i_nie_zmienia_wybranej()
        {
            wybor.SelectedDate = new DateTime(2027, 1, 2, 9, 5, 0);
            // A date set from code is shown without zero padding, unlike "04.03.2027 15:30" after
            // keyboard entry.
            Assert.Equal("2.1.2027 9:5", Data.Text);

            Data.Tap();
            // These digits spell 31 February 2027, a day that does not exist, so parsing must
            // fail.
            foreach (char cyfra in "310220271530")
                Stuknij(cyfra);

            Assert.Equal("Błędny format", Data.Text);
            Assert.Equal(Colors.SkyBlue, ((SolidColorBrush)Data.Foreground).Color);
            Assert.Equal(new DateTime(2027, 1, 2, 9, 5, 0), wybor.SelectedDate);
        }

        [Fact]
        public void Data_ustawiona_w_kodzie_lub_przez_SetValue_wywoluje_SelectedItemChanged_a_brak_daty_pokazuje_Wybierz_date()
        {
            int zmiany = 0;
            wybor.SelectedItemChanged += (s, e) => zmiany++;

            wybor.SelectedDate = new DateTime(2027, 1, 2);
            Assert.Equal(1, zmiany);
            // Clearing the date still counts as a change.
            wybor.SelectedDate = null;
            Assert.Equal(2, zmiany);
            Assert.Null(wybor.SelectedDate);
            Assert.Equal("Wybierz datę", Data.Text);

            // SetValue bypasses the CLR setter, so the third event shows the notification is tied
            // to the dependency property itself.
            wybor.SetValue(DateTimePicker.SelectedDateProperty, new DateTime(2027, 1, 2));

            Assert.Equal(3, zmiany);
        }
    }
}
