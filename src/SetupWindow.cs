/*
 * Shows a window that describes the product and offers an install button. Clicking it runs a
 * license check, unpacks the add-on into a fixed folder under the user's Documents, then shows
 * follow-up steps. View replaces the whole content each time, so the intro and done screens swap
 * rather than pile up. Any exception from these steps is shown in a message box and leaves the
 * intro view in place.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;

namespace Taldeto.DeskSetup
{
    public class SetupWindow : Window
    {
        public SetupWindow()
        {
            Title = ProductInfo.DisplayName;
            SizeToContent = SizeToContent.WidthAndHeight;
            var install = new Button { Content = ProductInfo.InstallButton };
            install.Click += (sender, e) => Install();
            View(new TextBlock { Text = ProductInfo.Headline, FontSize = 26 },
                Line(ProductInfo.Subline),
                Line(ProductInfo.FeatureOneName + ": " + ProductInfo.FeatureOneDetail),
                Line(ProductInfo.FeatureTwoName + ": " + ProductInfo.FeatureTwoDetail),
                Line(ProductInfo.FeatureThreeName + ": " + ProductInfo.FeatureThreeDetail),
                install);
        }

        void Install()
        {
            try
            {
                // Runs before unpacking, so an exception here stops the install.
                LicenseClient.ProtectionRoundtrip();
                string documents = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
                DeskInstall.ApplyTo(Path.Combine(documents, @"NinjaTrader 8\bin\Custom"));
                View(Line("1. " + ProductInfo.DoneStep1), Line("2. " + ProductInfo.DoneStep2),
                    Line("3. " + ProductInfo.DoneStep3), Line(ProductInfo.DoneFilesLine));
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, ProductInfo.DisplayName);
            }
        }

        static TextBlock Line(string text)
        {
            return new TextBlock { Text = text, Margin = new Thickness(0, 8, 0, 8) };
        }

        void View(params UIElement[] items)
        {
            var panel = new StackPanel { Margin = new Thickness(24) };
            foreach (var item in items) panel.Children.Add(item);
            Content = panel;
        }
    }
}
