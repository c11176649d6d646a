/*
 * Converts between a bool and a WPF Visibility for data binding: true gives Visible, and anything
 * else gives Collapsed. A parameter whose text is exactly "invert" flips the bool in both
 * directions.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace Calvalin.E3.MSI.CustomBA
{
    [ValueConversion(typeof(bool), typeof(Visibility))]
    public class BoolToVisConverter : IValueConverter
    {

        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture)
        {
            // A null or non-bool value skips the branch and falls through to Collapsed, so a
            // binding to a missing value hides the element.
            if (value is bool)
            {
                var boolean = (bool)value;

                if ((parameter != null) && (parameter.ToString() == "invert"))
                {
                    boolean = !boolean;
                }

                if (boolean)
                {
                    return Visibility.Visible;
                }
            }

            // Hidden is never produced; every false or unusable input collapses the element.
            return Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture)
        {
            var booleanResult = false;

            // A value that is not a Visibility returns false even when "invert" is passed, because
            // the inversion sits inside this check. Both Hidden and Collapsed map to false before
            // any inversion.
            if (value is Visibility)
            {
                if ((Visibility)value == Visibility.Visible)
                {
                    booleanResult = true;
                }

                if ((parameter != null) && (parameter.ToString() == "invert"))
                {
                    booleanResult = !booleanResult;
                }
            }

            return booleanResult;

        }

        #endregion

    }
}
