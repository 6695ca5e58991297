using System;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using TeldeNia.Dtos.Connection;
using TeldeNia.Dtos.Users;
using TeldeNia.Services;

namespace TeldeNia
{
   public partial class frmConfig : XtraForm
   {
      #region Enum
      /// <summary>
      /// Declaration order sets the numeric values: mm is 0, cm is 1.
      /// </summary>
      private enum UnidadeEixo
      {
         mm,
         cm
      }
      #endregion
   }
}
