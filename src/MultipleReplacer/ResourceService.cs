/*
 * Single shared instance exposing a Resources object for bindings. ChangeCulture switches the
 * static Resources.Culture and then raises PropertyChanged for Resources, so bindings through that
 * property fetch their strings again in the new culture.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows;
using MultipleReplacer.Properties;

namespace MultipleReplacer
{
    public sealed class ResourceService : INotifyPropertyChanged
    {
        private static readonly PropertyChangedEventArgs ResourcesPropertyChangedEventArgs =
                                                     new PropertyChangedEventArgs(nameof(Resources));

        public static ResourceService Current { get; } = new ResourceService();

        public Properties.Resources Resources { get; } = new Properties.Resources();

        private ResourceService() { }

        public event PropertyChangedEventHandler PropertyChanged;

        public void ChangeCulture(string name)
        {
            try
            {
                // An unknown culture name makes GetCultureInfo throw; the message is shown and no
                // event is raised, so the culture and bindings stay as before.
                Properties.Resources.Culture = CultureInfo.GetCultureInfo(name);
            }
            catch (Exception ExWindow)
            {
                // OS input language not Japanese / Langulage [en-US]
                //[MessageBox.Show( <<Message>>, <<MessageBox Title>>, <<Button Contorol>>, <<Button Icon>>);]
                MessageBox.Show(ExWindow.Message, "GetCultureInfo",
                    MessageBoxButton.OK, MessageBoxImage.Warning);

                return;
            }

            PropertyChanged?.Invoke(this, ResourcesPropertyChangedEventArgs);
        }
    }
}
