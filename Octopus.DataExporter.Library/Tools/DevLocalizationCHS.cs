/*
 * Gives the DevExpress XtraMessageBox buttons Chinese captions by overriding the editors'
 * Localizer.
 */
using DevExpress.XtraEditors.Controls;

namespace Octopus.DataExporter.Library.Tools
{
    public class DevLocalizationCHS : Localizer
    {
        public override string GetLocalizedString(StringId id)
        {
            switch (id)
            {
                #region MessageBox

                case StringId.XtraMessageBoxCancelButtonText:
                    return "取消";
                case StringId.XtraMessageBoxOkButtonText:
                    return "确定";
                case StringId.XtraMessageBoxYesButtonText:
                    return "是";
                case StringId.XtraMessageBoxNoButtonText:
                    return "否";
                case StringId.XtraMessageBoxIgnoreButtonText:
                    return "忽略";
                case StringId.XtraMessageBoxAbortButtonText:
                    return "终止";
                case StringId.XtraMessageBoxRetryButtonText:
                    return "重试";
                

                #endregion

                default:
                    // Any ID not matched above falls through to the base localizer, so only these
                    // seven button captions change and every other string keeps its default
                    // wording.
                    return base.GetLocalizedString(id);
            }
        }
    }

}
