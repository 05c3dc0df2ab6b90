/*
 * Resets search-filter inputs by walking a control tree depth first. Each leaf control, meaning
 * one with no children, is passed to clearTextInControl; containers themselves are never passed.
 */
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace WMS.Manager.Common.SupportClasses
{
    public partial class SearchFilterControls
    {
        /// <summary>
        /// A control passed in with no children is itself treated as the leaf.
        /// </summary>
        public static void Clear(Control control)
        {
            findControls(control);
        }

        private static void findControls(Control control)
        {
            if (control.Controls == null || control.Controls.Count == 0)
            {
                clearTextInControl(control);
            }
            else
            {
                for (int i = 0; i < control.Controls.Count; i++)
                {
                    findControls(control.Controls[i]);
                }
            }
        }

        private static bool isCompatibleTextControl(Control control)
        {
            List<Type> list = new List<Type>();
            list.Add(typeof(TextEdit));
            list.Add(typeof(TextBox));

            // Compares exact runtime types, so subclasses such as MemoEdit or ButtonEdit, which
            // derive from TextEdit, do not match. The type list is rebuilt on every call.
            return list.Contains(control.GetType()); 
        }

        private static bool isCompatibleRadioGroupControl(Control control)
        {
            List<Type> list = new List<Type>();
            list.Add(typeof(RadioGroup));
            return list.Contains(control.GetType());
        }

        private static bool isCompatibleCheckBoxControl(Control control)
        {
            List<Type> list = new List<Type>();
            list.Add(typeof(CheckEdit));
            return list.Contains(control.GetType());
        }
    }
}
