/*
 * String keys that name menu items, grouped by menu, with each entry prefixed by its group key
 * (Rec, Doc, Edt, Row, Img; EMail has only its key). Every value equals its field name. View
 * models pass these to MenuStateCollection.Set or SetEnable, which store one state per key, so two
 * fields sharing a value would overwrite each other's state.
 */
namespace SOLRELIO.GalreVik.Extensions.ExtViews
{
    /// <summary>
    /// The fields are static readonly rather than const. They cannot serve as switch case labels or
    /// attribute arguments, and other assemblies read the value at run time instead of copying it
    /// in at compile time.
    /// </summary>
    public static class MenuName
    {
        //-------------------------------------------
        // MnuRecord.
        //-------------------------------------------
        public static readonly string Rec               = "Rec";
        public static readonly string RecNew            = "RecNew";
        /// <summary>
        /// CrudViewModelBase enables RecDup, RecOpenPrevious and RecOpenNext only while DataItem is
        /// set.
        /// </summary>
        public static readonly string RecDup            = "RecDup";
        /// <summary>
        /// CrudViewModelBase sets no state for RecOpen or RecClose. GetMenuStates includes them
        /// only if a subclass's UpdateMenuStates adds them.
        /// </summary>
        public static readonly string RecOpen           = "RecOpen";
        public static readonly string RecOpenPrevious   = "RecOpenPrevious";
        public static readonly string RecOpenNext       = "RecOpenNext";
        public static readonly string RecFind           = "RecFind";
        public static readonly string RecClose          = "RecClose";
        /// <summary>
        /// CrudViewModelBase enables this only when DataItem is set and IsChanged is true.
        /// </summary>
        public static readonly string RecSave           = "RecSave";
        /// <summary>
        /// From here on, RecDelete is the only record key that CrudViewModelBase sets; the others
        /// get states only from subclass code.
        /// </summary>
        public static readonly string RecPayDoc         = "RecPayDoc";
        public static readonly string RecCreateSuite    = "RecCreateSuite";
        public static readonly string RecRetroCreateOfc = "RecRetroCreateOfc";
        public static readonly string RecRetroCreateCoc = "RecRetroCreateCoc";
        public static readonly string RecCreateDpf      = "RecCreateDpf";
        public static readonly string RecCommander      = "RecCommander";
        /// <summary>
        /// Enabled only when DataItem is set and the record is not new, so an unsaved record cannot
        /// be deleted.
        /// </summary>
        public static readonly string RecDelete         = "RecDelete";
        public static readonly string RecInsertNum      = "RecInsertNum";
        public static readonly string RecRenum          = "RecRenum";
        public static readonly string RecView           = "RecView";
        public static readonly string RecPrint          = "RecPrint";
        public static readonly string RecPrintPickingList = "RecPrintPickingList";
        public static readonly string RecEMail          = "RecEMail";
        public static readonly string RecSendEdi        = "RecSendEdi";
        public static readonly string RecExporter       = "RecExporter";
        public static readonly string RecMailMerge      = "RecMailMerge";
        public static readonly string RecCopyEmails     = "RecCopyEmails";
        public static readonly string RecImages         = "RecImages";
        public static readonly string RecPiecesJointes  = "RecPiecesJointes";
        public static readonly string RecProp           = "RecProp";
        public static readonly string RecUtilisation    = "RecUtilisation";
        public static readonly string RecAudite         = "RecAudite";
        public static readonly string RecAffDetailPaie  = "RecAffDetailPaie";
        public static readonly string RecAffInfoStock   = "RecAffInfoStock";
        public static readonly string RecAffInfoTaxes   = "RecAffInfoTaxes";
        public static readonly string RecAffDetailTva   = "RecAffDetailTva";
        public static readonly string RecAffDetailCpt   = "RecAffDetailCpt";

        //-------------------------------------------
        // MnuDoc.
        //-------------------------------------------
        public static readonly string Doc               = "Doc";
        public static readonly string DocNew            = "DocNew";
        public static readonly string DocOpen           = "DocOpen";
        public static readonly string DocDelete         = "DocDelete";
        public static readonly string DocView           = "DocView";
        public static readonly string DocPrint          = "DocPrint";
        public static readonly string DocEMail          = "DocEMail";
        public static readonly string DocExporter       = "DocExporter";
        public static readonly string DocProp           = "DocProp";
        public static readonly string DocPiecesJointes  = "DocPiecesJointes";
        public static readonly string DocAudite         = "DocAudite";

        //-------------------------------------------
        // MnuEdition.
        //-------------------------------------------
        public static readonly string Edt               = "Edt";
        public static readonly string EdtUndo           = "EdtUndo";
        public static readonly string EdtRedo           = "EdtRedo";
        public static readonly string EdtInsertText     = "EdtInsertText";

        //-------------------------------------------
        // MnuRow.
        //-------------------------------------------
        public static readonly string Row               = "Row";
        public static readonly string RowInsRow         = "RowInsRow";
        public static readonly string RowDelRows        = "RowDelRows";
        public static readonly string RowSortRows       = "RowSortRows";
        public static readonly string RowGroupRows      = "RowGroupRows";
        public static readonly string RowSplitRow       = "RowSplitRow";
        public static readonly string RowBoldRows       = "RowBoldRows";
        public static readonly string RowItalicRows     = "RowItalicRows";
        public static readonly string RowUnderlineRows  = "RowUnderlineRows";
        public static readonly string RowMaskRows       = "RowMaskRows";
        public static readonly string RowSubTotRows     = "RowSubTotRows";
        public static readonly string RowImportRows     = "RowImportRows";
        public static readonly string RowModRow         = "RowModRow";
        public static readonly string RowOuvDocOrg      = "RowOuvDocOrg";
        public static readonly string RowOuvDocCde      = "RowOuvDocCde";
        public static readonly string RowOuvDocsSuite   = "RowOuvDocsSuite";
        public static readonly string RowAutresPrix     = "RowAutresPrix";
        public static readonly string RowArtAssoc       = "RowArtAssoc";
        public static readonly string RowArtRemplac     = "RowArtRemplac";
        public static readonly string RowArtPeser       = "RowArtPeser";
        public static readonly string RowSetFouHabituel = "RowSetFouHabituel";
        public static readonly string RowSetPrixFouRef  = "RowSetPrixFouRef";

        //-------------------------------------------
        // MnuEMail.
        //-------------------------------------------
        public static readonly string EMail             = "EMail";

        //-------------------------------------------
        // MnuImage
        //-------------------------------------------
        public static readonly string Img               = "Img";
        public static readonly string ImgInsert         = "ImgInsert";
        public static readonly string ImgModify         = "ImgModify";
        public static readonly string ImgSave           = "ImgSave";
        public static readonly string ImgDelete         = "ImgDelete";
        public static readonly string ImgCopy           = "ImgCopy";
        public static readonly string ImgPaste          = "ImgPaste";
        public static readonly string ImgPasteInsert    = "ImgPasteInsert";
    }
}
