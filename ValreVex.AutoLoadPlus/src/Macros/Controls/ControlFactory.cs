/*
 * Builds the Windows Forms controls that edit one macro parameter. Create finds the control class
 * registered for the parameter's ParameterType in this assembly, constructs it with the parameter
 * and surrounds it with optional prefix and suffix labels. Label text and width come from a
 * MacroParameterTypeAttribute on that class, which GetControlAttribute looks up and caches per
 * parameter type under a lock.
 */
using ValreVex.Core;
using ValreVex.RemoteControls.ArcPlus.Macros;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace ValreVex.AutoLoadPlus.Macros.Controls
{
    /// <summary>
    /// AllowMultiple lets one control class edit several parameter types, with one attribute per
    /// ParameterType matched by DictionaryKey.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = false)]
    class MacroParameterTypeAttribute : Attribute, IDefinesConstructorDictionaryKey<ParameterType>
    {
        public ParameterType DictionaryKey
        {
            get;
            private set;
        }

        public string Prefix
        {
            get;
            set;
        }

        public string Suffix
        {
            get;
            set;
        }
        
        /// <summary>
        /// Zero, the default, leaves the editor's width unchanged; only positive values reach
        /// SetWidth.
        /// </summary>
        public int Width
        {
            get;
            set;
        }
        
        public MacroParameterTypeAttribute(ParameterType parameterType)
        {
            this.DictionaryKey = parameterType;
        }
    }

    static class ControlFactory
    {
        private static object s_lock = new object();
        /// <summary>
        /// Keyed by ParameterType, built from this assembly with a constructor signature of a
        /// single IMacroParameter.
        /// </summary>
        private static ConstructorDictionary<Control, ParameterType> s_controlConstructors = new ConstructorDictionary<Control, ParameterType>(new Type[] { typeof(IMacroParameter) }, typeof(ControlFactory).Assembly);
        private static IDictionary<ParameterType, MacroParameterTypeAttribute> s_controlAttributes = new Dictionary<ParameterType, MacroParameterTypeAttribute>();

        /// <summary>
        /// Returns controls in display order, for example prefix label, editor, suffix label; with
        /// neither text set the array holds only the editor.
        /// </summary>
        public static Control[] Create(IMacroParameter parameter)
        {
            List<Control> controls = new List<Control>();

            MacroParameterTypeAttribute attribute = GetControlAttribute(parameter.ParameterType);

            if (!string.IsNullOrEmpty(attribute.Prefix))
            {
                controls.Add(CreateLabel(attribute.Prefix));
            }

            Control control = s_controlConstructors.CreateInstance(parameter.ParameterType, parameter);

            // The constructed control must implement IParameterEditor or this cast throws;
            // ReadParameter runs before SetWidth.
            IParameterEditor editor = (IParameterEditor)control;
            editor.ReadParameter();

            if (attribute.Width > 0)
            {
                editor.SetWidth(attribute.Width);
            }

            controls.Add(control);

            if (!string.IsNullOrEmpty(attribute.Suffix))
            {
                controls.Add(CreateLabel(attribute.Suffix));
            }

            return controls.ToArray();
        }

        private static Label CreateLabel(string text)
        {
            return new Label()
                       {
                           Text = text,
                           Margin = new Padding(3, 7, 3, 3),
                           AutoSize = true
                       };
        }

        private static MacroParameterTypeAttribute GetControlAttribute(ParameterType parameterType)
        {
            // Attributes are read from the class that declares the registered constructor.
            Type type = s_controlConstructors[parameterType].DeclaringType;
            MacroParameterTypeAttribute attribute = null;

            lock (s_lock)
            {
                if (s_controlAttributes.ContainsKey(parameterType))
                {
                    attribute = s_controlAttributes[parameterType];
                }
                else
                {
                    // Only an attribute whose DictionaryKey matches is cached; if none match, null
                    // is returned and nothing is stored, so the next call searches again.
                    object[] objects = type.GetCustomAttributes(typeof(MacroParameterTypeAttribute), false);

                    foreach (MacroParameterTypeAttribute tempAttribute in objects)
                    {
                        if (tempAttribute.DictionaryKey == parameterType)
                        {
                            s_controlAttributes.Add(parameterType, tempAttribute);
                            attribute = tempAttribute;
                            break;
                        }
                    }
                }
            }

            return attribute;
        }
    }
}
