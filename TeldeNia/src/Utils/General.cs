using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TeldeNia.Utils {
    public static class General {

        /// <summary>
        /// Foca em um formulario, caso esteja aberto
        /// </summary>
        /// <param name="frmName">Nome para identificar o formulario</param>
        /// <returns>True se formulario aberto</returns>
        public static bool FocusOnFormIfOpen(string frmName) {
            // Every form with a matching Name is focused. Returns true if at least one matched.
            bool ret = false;
            foreach (Form form in Application.OpenForms) {
                if (form.Name == frmName) {
                    ret = true;
                    form.Focus();
                }
            }
            return ret;
        }

        /// <summary>
        /// Fecha um formulario, caso esteja aberto
        /// </summary>
        /// <param name="frmName">Nome para identificar o formulario</param>
        public static void CloseFormIfOpen(string frmName) {
            // Matching forms are collected first because closing a form removes it from
            // Application.OpenForms, and changing that collection while enumerating it would
            // throw.
            List<Form> forms = new List<Form>();
            foreach (Form form in Application.OpenForms) {
                if (form.Name == frmName) {
                    forms.Add(form);
                }
            }
            foreach (Form form in forms) {
                form.Close();
            }
        }

        /// <summary>
        /// Only the first character is uppercased, using the current culture. Null and empty
        /// strings are returned as they are.
        /// </summary>
        public static string CapitalizeFirstLetter(string s) {
            if (string.IsNullOrEmpty(s))
                return s;
            if (s.Length == 1)
                return s.ToUpper();
            return s.Remove(1).ToUpper() + s.Substring(1);
        }
    }
}
