using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WizardSetEditor.Code.ModelViewController.Model;
using WizardSetEditor.Code.View.Forms;

namespace WizardSetEditor.Tests
{
    /// <summary>
    /// What the editor's tests share: the safio stand-in's sample datasets, reaching into the
    /// window's private fields and controls, and answering the dialogs it brings up.
    /// </summary>
    internal static class Dialogs
    {
        /// <summary>
        /// The folder of the safio stand-in's sample datasets.
        /// </summary>
        public static readonly string Samples =
            Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "stubs", "safio", "datasets");

        /// <summary>
        /// The value of the owner's private instance field of the given name.
        /// </summary>
        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>
        /// The first control of type T under root, depth first, that matches; null when none does.
        /// </summary>
        public static T Find<T>(Control root, Func<T, bool> match) where T : Control
        {
            foreach (Control control in root.Controls)
            {
                T found = control as T != null && match((T)control) ? (T)control : Find(control, match);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        /// <summary>
        /// The settings model behind the window's global parameters.
        /// </summary>
        public static SettingsModelImpl Settings(WizardDefEditorForm form)
        {
            return Field<SettingsModelImpl>(form.IControllers.GetIWizardController(), "m_settingsModel");
        }

        /// <summary>
        /// Runs the action; each modal dialog that comes up gets the next answer (the text of the
        /// button to click, or an Action&lt;Form&gt;), one beyond them is closed. Returns the message
        /// boxes' texts and the other dialogs' titles.
        /// </summary>
        public static List<string> Answering(Action action, params object[] answers)
        {
            List<string> seen = new List<string>();
            HashSet<Form> answering = new HashSet<Form>();
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                if (top == null || answering.Contains(top))
                {
                    return;
                }
                answering.Add(top);
                FieldInfo text = top.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                seen.Add(text != null ? (string)text.GetValue(top) : top.Text);
                object answer = seen.Count <= answers.Length ? answers[seen.Count - 1] : (Action<Form>)(form => form.Close());
                // Answered from the message loop, so that the timer goes on while the answer opens
                // another dialog.
                top.BeginInvoke((MethodInvoker)delegate
                {
                    if (answer is string)
                    {
                        Find<Button>(top, b => b.Text == (string)answer).PerformClick();
                    }
                    else
                    {
                        ((Action<Form>)answer)(top);
                    }
                    answering.Remove(top);
                });
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Dispose();
            }
            return seen;
        }
    }
}
