/*
 * Wraps an EsiPhrase so a property grid can display it through its type converter and edit it in a
 * modal dialog. The editor builds a new wrapper from the dialog's phrase on OK, and otherwise
 * hands back the object it was given.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;

using ValreVex.RemoteControls.ArcPlus.Esi;

namespace ValreVex.AutoLoadPlus.Macros
{
	[TypeConverter(typeof(MacroEsiPhraseTypeConverter))]
	[Editor(typeof(MacroEsiPhraseUITypeEditor), typeof(UITypeEditor))]
	public class MacroEsiPhrase
	{
		#region Properties
		public EsiPhrase Value { get; set; }
		#endregion

		public MacroEsiPhrase(EsiPhrase value)
		{
			Value = value;
		}

		public override string ToString()
		{
			return Value.ToString();
		}
	}

	public class MacroEsiPhraseUITypeEditor : UITypeEditor
	{
		/// <summary>
		/// Open an <see cref="EsiPhraseEditor"/> on the phrase.
		/// </summary>
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			var prop = value as MacroEsiPhrase;
			// A null value starts the editor from EsiPhrase.Empty.
			using (var editor = new EsiPhraseEditor(4, "Macro Speech Label", value==null?EsiPhrase.Empty:prop.Value))
			{
				editor.StartPosition = FormStartPosition.CenterScreen;
				editor.FormBorderStyle = FormBorderStyle.FixedDialog;
				if (editor.ShowDialog() == DialogResult.OK)
					return new MacroEsiPhrase(editor.Phrase);
				// On cancel the same object is returned, so the grid keeps the old value.
				return value;
			}
		}

		///<inheritdoc/>
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.Modal;
		}
	}
}
