/*
 * Switches the application's colour theme. It merges a brush style dictionary from the uiutl
 * component, chosen by colour name, into the application resources, then records the chosen name
 * in MRepCfg.STYLE_COLOR.
 */
using System;
using System.Windows;

namespace MultipleReplacer
{
    public sealed class SelectBrush
    {
        public static SelectBrush Current { get; } = new SelectBrush();

        private SelectBrush() { }

        public void ChangeStyleColor(string BrushName)
        {
            ResourceDictionary rd = new ResourceDictionary();
            // The dictionary is merged before loading and removed again if loading fails. Each
            // success adds one more dictionary, and since later merged dictionaries win lookups,
            // the newest theme takes effect.
            Application.Current.Resources.MergedDictionaries.Add(rd);

            string fname;

            switch (BrushName)
            {
                case "Blue":
                    fname = "BrushBlue";
                    break;
                case "Green":
                    fname = "BrushGreen";
                    break;
                case "Orange":
                    fname = "BrushOrange";
                    break;
                case "Purple":
                    fname = "BrushPurple";
                    break;
                case "SkyBlue":
                    fname = "BrushSkyBlue";
                    break;
                case "Red":
                    fname = "BrushRed";
                    break;
                case "Yellow":
                    fname = "BrushYellow";
                    break;
                case "None":
                    fname = "BrushNone";
                    break;
                // Unknown names fall back to the BrushNone style.
                default:
                    fname = "BrushNone";
                    break;
            }

            try
            {
                // Setting Source loads the XAML at once, so a missing or broken style file throws
                // here.
                rd.Source = new Uri("pack://application:,,,/uiutl;component/Styles/" + fname + ".xaml", UriKind.RelativeOrAbsolute);
            }
            catch (Exception ExWindow)
            {
                //[MessageBox.Show( <<Message>>, <<MessageBox Title>>, <<Button Contorol>>, <<Button Icon>>);]
                MessageBox.Show(ExWindow.Message, "Component - Style",
                    MessageBoxButton.OK, MessageBoxImage.Warning);
                Application.Current.Resources.MergedDictionaries.Remove(rd);
                return;
            }

            // Stores the requested name, not the file used: "Magenta" loads BrushNone but records
            // "Magenta".
            MRepCfg.STYLE_COLOR = BrushName;
        }
    }
}
