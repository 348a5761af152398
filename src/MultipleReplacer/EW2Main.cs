/*
 * A bindable model for the three text boxes in EditWindow2. The constructor seeds each property
 * from EW2Part's static strings. Each setter, only when the value actually changes, stores it,
 * raises PropertyChanged and copies it back to EW2Part. Because EW2Part is static, text typed in
 * one window is what the next EW2Main starts with.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace MultipleReplacer
{
    public class EW2Main : INotifyPropertyChanged
    {
        private string _eW2_TBox1;
        private string _eW2_TBox2;
        private string _eW2_TBox3;

        /// <summary>
        /// Assigning through the properties rather than the fields also writes each value straight
        /// back to EW2Part. When a stored value is null, the equality check returns early.
        /// </summary>
        public EW2Main()
        {
            this.EW2_TBox1 = EW2Part.SetText1;
            this.EW2_TBox2 = EW2Part.SetText2;
            this.EW2_TBox3 = EW2Part.SetText3;
        }
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The CallerMemberName default goes unused, because every setter passes its own property
        /// name explicitly.
        /// </summary>
        private void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        public string EW2_TBox1
        {
            get => this._eW2_TBox1;
            set
            {
                // String equality compares content, so setting the same text again raises no
                // notification and skips the write to EW2Part.
                if (this._eW2_TBox1 == value) return;
                this._eW2_TBox1 = value;
                RaisePropertyChanged("EW2_TBox1");
                // This copies the value into the static store, so it outlives this instance.
                EW2Part.SetText1 = value;
            }
        }
        public string EW2_TBox2
        {
            get => this._eW2_TBox2;
            set
            {
                if (this._eW2_TBox2 == value) return;
                this._eW2_TBox2 = value;
                RaisePropertyChanged("EW2_TBox2");
                EW2Part.SetText2 = value;
            }
        }
        public string EW2_TBox3
        {
            get => this._eW2_TBox3;
            set
            {
                if (this._eW2_TBox3 == value) return;
                this._eW2_TBox3 = value;
                RaisePropertyChanged("EW2_TBox3");
                EW2Part.SetText3 = value;
            }
        }
    }
}
