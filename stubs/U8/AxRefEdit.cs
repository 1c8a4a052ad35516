// Stand-in for U8's RefEdit ActiveX control (AxU8Ref.AxRefEdit), which can't run under Mono:
// a plain text box that takes the designer's ISupportInitialize calls and OcxState.
using System.ComponentModel;
using System.Windows.Forms;

namespace AxU8Ref
{
    public class AxRefEdit : TextBox, ISupportInitialize
    {
        public AxHost.State OcxState { get; set; }

        public void BeginInit() { }

        public void EndInit() { }
    }
}
