/*
 * Reuses the LeftSideTypedValueEditor layout for the right-hand side of a comparison, tagged with
 * CompareRight and the prefix "to". The parameter constructor stores the parameter, then
 * initializes the inherited typed-value editor with true as its second argument.
 */
using ValreVex.RemoteControls.ArcPlus.Macros;

namespace ValreVex.AutoLoadPlus.Macros.Controls
{
    [MacroParameterType(ParameterType.CompareRight, Prefix = "to")]
    public class RightSideTypedValueEditor : LeftSideTypedValueEditor
    {
        private System.ComponentModel.IContainer components;

        #region Constructors

        public RightSideTypedValueEditor()
        {
            InitializeComponent();
        }

        public RightSideTypedValueEditor(IMacroParameter myParameter)
            : this()
        {
            // Set here because this constructor chains only to the parameterless one, which does
            // not take the parameter.
            MyParameter = myParameter;

            typedValueGeneralEditor1.Initialize(myParameter, true);
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
    }
}
