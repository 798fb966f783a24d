/*
 * Declares a plain enum whose three named values are the possible results of an evaluation dialog.
 */
using System.Security;
using Quantify.Framework;
using Quantify.Common;
using CALSARIA.Licensing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using System.Resources;
using System.Data.OleDb;
using System.Windows;
using Quantify;

namespace CALSARIA.Licensing
{
	public enum EvaluationDialogResult
	{
		/// <summary>
		/// Values get implicit numbers 0, 1 and 2 in this order, so reordering them changes any
		/// stored number.
		/// </summary>
		ContinueEvalution, ValidateLicense, Exit
	}
}
