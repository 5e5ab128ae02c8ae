/*
 * Holds the validation rules for pain.001.001.09 customer credit transfer messages, which
 * AbstractErrorChecker applies to the parsed tag tree. Each row keys one element by its backslash
 * path from ?xml. Its columns give, in order: the children the element needs, the children it may
 * have with their maximum counts, a pair of children of which exactly one must be set, a pattern
 * for the element's text, the error message, and a pattern for its attributes. The tests confirm
 * each column: a missing EndToEndId, a second PmtMtd, IBAN set together with Othr, and a wrong
 * Document namespace each produce the matching report.
 */
namespace MELBEREN.DalvaNo.MXCheckTool.MXCheckTool.ClientApi
{
    /// <summary>
    /// Rules for pain.001.001.09 (CustomerCreditTransferInitiationV09). Row 0 must be "?xml", because
    /// CompositionCheck returns 0 for it directly.
    /// </summary>
    internal class Pain001ErrorChecker : AbstractErrorChecker
    {
        /// <summary>
        /// Hands the whole table to SetTeststring once, so the rules stay fixed for the life of the
        /// checker. Counts are written as Name:count and joined by "&lt;&gt;". When
        /// CstmrCdtTrfInitn is emptied, its first column yields "GrpHdrが1個、PmtInfが1個必要です". A row
        /// with an empty text pattern does not limit the element's text. A row with an empty
        /// attribute pattern reports any attribute, such as Cd="1" on PmtMtd. Traced values:
        /// CtrlSum "1500.25" matches ^[0-9]{1,18}(\.[0-9]{1,17})?$ but "1,500" fails, and BICFI
        /// "SMPLJPJT" passes the BIC pattern while "smpljpjt" fails. A tag with no row, such as Foo
        /// under GrpHdr, is reported as undefined.
        /// </summary>
        public Pain001ErrorChecker()
        {
            // Paths are written with backslashes to match ConvertListPathToStringPath. "*" in the
            // max column means no upper limit. ReqdExctnDt, DbtrAcct\Id, CdtrAcct\Id and Purp are
            // limited only by the either/or column.
            SetTeststring(new string[][] {
                new string[] { "?xml", "Document:1", "Document:1", "", "", "xmlのバージョンは1.0、取扱可能文字コードはUnicode（UTF-8）、[DTDの外部参照は有り]のファイルにのみ対応しています。", "^version=\"1.0\" encoding=\"UTF-8\" standalone=\"no\"\\?$" },
                new string[] { "?xml\\Document", "CstmrCdtTrfInitn:1", "CstmrCdtTrfInitn:1", "", "", "Documentの名前空間は「urn:iso:std:iso:20022:tech:xsd:pain.001.001.09」にのみ対応しています。", "^xmlns=\"urn:iso:std:iso:20022:tech:xsd:pain.001.001.09\"$" },
                new string[] { "?xml\\Document\\CstmrCdtTrfInitn", "GrpHdr:1<>PmtInf:1", "GrpHdr:1<>PmtInf:*", "", "", "", "" },
                new string[] { "?xml\\Document\\CstmrCdtTrfInitn\\GrpHdr", "MsgId:1<>CreDtTm:1<>NbOfTxs:1<>InitgPty:1", "MsgId:1<>CreDtTm:1<>NbOfTxs:1<>CtrlSum:1<>InitgPty:1", "", "", "", "" },
                new string[] { "?xml\\Document\\CstmrCdtTrfInitn\\GrpHdr\\MsgId", "", "", "", "^.{1,35}$", "1～35文字で指定してください。", "" },
                new string[] { "?xml\\Document\\CstmrCdtTrfInitn\\GrpHdr\\CreDtTm", "", "", "", "^[0-9]{4}-[0-9]{2}-[0-9]{2}T[0-9]{2}:[0-9]{2}:[0-9]{2}(\\.[0-9]{1,3})?$", "YYYY-MM-DDThh:mm:ssの形式で指定してください。", "" },
                new string[] { "?xml\\Document\\CstmrCdtTrfInitn\\GrpHdr\\NbOfTxs", "", "", "", "^[0-9]{1,15}$", "1～15桁の数字で指定してください。", "" },
                new string[] { "?xml\\Document\\CstmrCdtTrfInitn\\GrpHdr\\CtrlSum", "", "", "", "^[0-9]{1,18}(\\.[0-9]{1,17})?$", "数値で指定してください。", "" },
                new string[] { "?xml\\Document\\CstmrCdtTrfInitn\\GrpHdr\\InitgPty", "", "Nm:1<>Id:1", "", "", "", "" },
                new string[] { "?xml\\Document\\CstmrCdtTrfInitn\\GrpHdr\\InitgPty\\Nm", "", "", "", "^.{1,140}$", "1～140文字で指定してください。", "" },
                new string[] { "?xml\\Document\\CstmrCdtTrfInitn\\GrpHdr\\InitgPty\\Id", "OrgId:1", "OrgId:1", "", "", "", "" },
                new string[] { "?xml\\Document\\CstmrCdtTrfInitn\\GrpHdr\\InitgPty\\Id\\OrgId", "", "AnyBIC:1<>Othr:*", "", "", "", "" },
                new string[] { "?xml\\Document\\CstmrCdtTrfInitn\\GrpHdr\\InitgPty\\Id\\OrgId\\AnyBIC", "", "", "", "^[A-Z0-9]{4}[A-Z]{2}[A-Z0-9]{2}([A-Z0-9]{3})?$", "8桁又は11桁のBICで指定してください。", "" },
                new string[] { "?xml\\Document\\CstmrCdtTrfInitn\\GrpHdr\\InitgPty\\Id\\OrgId\\Othr", "Id:1", "Id:1", "", "", "", "" },
                new string[] { "?xml\\Document\\CstmrCdtTrfInitn\\GrpHdr\\InitgPty\\Id\\OrgId\\Othr\\Id", "", "", "", "^.{1,35}$", "1～35文字で指定してください。", "" },
                new string[] { "?xml\\Document\\CstmrCdtTrfInitn\\PmtInf", "PmtInfId:1<>PmtMtd:1<>ReqdExctnDt:1<>Dbtr:1<>DbtrAcct:1<>DbtrAgt:1<>CdtTrfTxInf:1", "PmtInfId:1<>PmtMtd:1<>NbOfTxs:1<>CtrlSum:1<>ReqdExctnDt:1<>Dbtr:1<>DbtrAcct:1<>DbtrAgt:1<>ChrgBr:1<>CdtTrfTxInf:*", "", "", "", "" },
                new string[] { "?xml\\Document\\CstmrCdtTrfInitn\\PmtInf\\PmtInfId", "", "", "", "^.{1,35}$", "1～35文字で指定してください。", "" },
                new string[] { "?xml\\Document\\CstmrCdtTrfInitn\\PmtInf\\PmtMtd", "", "", "", "^(CHK|TRF|TRA)$", "CHK、TRF、TRAのいずれかを指定してください。", "" },
                new string[] { "?xml\\Document\\CstmrCdtTrfInitn\\PmtInf\\NbOfTxs", "", "", "", "^[0-9]{1,15}$", "1～15桁の数字で指定してください。", "" },
                new string[] { "?xml\\Document\\CstmrCdtTrfInitn\\PmtInf\\CtrlSum", "", "", "", "^[0-9]{1,18}(\\.[0-9]{1,17})?$", "数値で指定してください。", "" },
                new string[] { "?xml\\Document\\CstmrCdtTrfInitn\\PmtInf\\ReqdExctnDt", "", "", "Dt<>DtTm", "", "", "" },
                new string[] { "?xml\\Document\\CstmrCdtTrfInitn\\PmtInf\\ReqdExctnDt\\Dt", "", "", "", "^[0-9]{4}-[0-9]{2}-[0-9]{2}$", "YYYY-MM-DDの形式で指定してください。", "" },
                new string[] { "?xml\\Document\\CstmrCdtTrfInitn\\PmtInf\\ReqdExctnDt\\DtTm", "", "", "", "^[0-9]{4}-[0-9]{2}-[0-9]{2}T[0-9]{2}:[0-9]{2}:[0-9]{2}(\\.[0-9]{1,3})?$", "YYYY-MM-DDThh:mm:ssの形式で指定してください。", "" },
                new string[] { "?xml\\Document\\CstmrCdtTrfInitn\\PmtInf\\Dbtr", "", "Nm:1<>PstlAdr:1", "", "", "", "" },
                new string[] { "?xml\\Document\\CstmrCdtTrfInitn\\PmtInf\\Dbtr\\Nm", "", "", "", "^.{1,140}$", "1～140文字で指定してください。", "" },
                new string[] { "?xml\\Document\\CstmrCdtTrfInitn\\PmtInf\\Dbtr\\PstlAdr", "", "StrtNm:1<>BldgNb:1<>PstCd:1<>TwnNm:1<>Ctry:1<>AdrLine:7", "", "", "", "" },
                new string[] { "?xml\\Document\\CstmrCdtTrfInitn\\PmtInf\\Dbtr\\PstlAdr\\StrtNm", "", "", "", "^.{1,70}$", "1～70文字で指定してください。", "" },
                new string[] { "?xml\\Document\\CstmrCdtTrfInitn\\PmtInf\\Dbtr\\PstlAdr\\BldgNb", "", "", "", "^.{1,16}$", "1～16文字で指定してください。", "" },
                new string[] { "?xml\\Document\\CstmrCdtTrfInitn\\PmtInf\\Dbtr\\PstlAdr\\PstCd", "", "", "", "^.{1,16}$", "1～16文字で指定してください。", "" },
                new string[] { "?xml\\Document\\CstmrCdtTrfInitn\\PmtInf\\Dbtr\\PstlAdr\\TwnNm", "", "", "", "^.{1,35}$", "1～35文字で指定してください。", "" },
                new string[] { "?xml\\Document\\CstmrCdtTrfInitn\\PmtInf\\Dbtr\\PstlAdr\\Ctry", "", "", "", "^[A-Z]{2}$", "国コード（英大文字2桁）で指定してください。", "" },
                new string[] { "?xml\\Document\\CstmrCdtTrfInitn\\PmtInf\\Dbtr\\PstlAdr\\AdrLine", "", "", "", "^.{1,70}$", "1～70文字で指定してください。", "" },
                new string[] { "?xml\\Document\\CstmrCdtTrfInitn\\PmtInf\\DbtrAcct", "Id:1", "Id:1<>Ccy:1", "", "", "", "" },
                new string[] { "?xml\\Document\\CstmrCdtTrfInitn\\PmtInf\\DbtrAcct\\Id", "", "", "IBAN<>Othr", "", "", "" },
                new string[] { "?xml\\Document\\CstmrCdtTrfInitn\\PmtInf\\DbtrAcct\\Id\\IBAN", "", "", "", "^[A-Z]{2}[0-9]{2}[a-zA-Z0-9]{1,30}$", "IBANの形式で指定してください。", "" },
                new string[] { "?xml\\Document\\CstmrCdtTrfInitn\\PmtInf\\DbtrAcct\\Id\\Othr", "Id:1", "Id:1", "", "", "", "" },
                new string[] { "?xml\\Document\\CstmrCdtTrfInitn\\PmtInf\\DbtrAcct\\Id\\Othr\\Id", "", "", "", "^.{1,34}$", "1～34文字で指定してください。", "" },
                new string[] { "?xml\\Document\\CstmrCdtTrfInitn\\PmtInf\\DbtrAcct\\Ccy", "", "", "", "^[A-Z]{3}$", "通貨コード（英大文字3桁）で指定してください。", "" },
                new string[] { "?xml\\Document\\CstmrCdtTrfInitn\\PmtInf\\DbtrAgt", "FinInstnId:1", "FinInstnId:1", "", "", "", "" },
                new string[] { "?xml\\Document\\CstmrCdtTrfInitn\\PmtInf\\DbtrAgt\\FinInstnId", "", "BICFI:1<>Nm:1", "", "", "", "" },
                new string[] { "?xml\\Document\\CstmrCdtTrfInitn\\PmtInf\\DbtrAgt\\FinInstnId\\BICFI", "", "", "", "^[A-Z0-9]{4}[A-Z]{2}[A-Z0-9]{2}([A-Z0-9]{3})?$", "8桁又は11桁のBICで指定してください。", "" },
                new string[] { "?xml\\Document\\CstmrCdtTrfInitn\\PmtInf\\DbtrAgt\\FinInstnId\\Nm", "", "", "", "^.{1,140}$", "1～140文字で指定してください。", "" },
                new string[] { "?xml\\Document\\CstmrCdtTrfInitn\\PmtInf\\ChrgBr", "", "", "", "^(DEBT|CRED|SHAR|SLEV)$", "DEBT、CRED、SHAR、SLEVのいずれかを指定してください。", "" },
                new string[] { "?xml\\Document\\CstmrCdtTrfInitn\\PmtInf\\CdtTrfTxInf", "PmtId:1<>Amt:1", "PmtId:1<>Amt:1<>ChrgBr:1<>CdtrAgt:1<>Cdtr:1<>CdtrAcct:1<>Purp:1<>RmtInf:1", "", "", "", "" },
                new string[] { "?xml\\Document\\CstmrCdtTrfInitn\\PmtInf\\CdtTrfTxInf\\PmtId", "EndToEndId:1", "InstrId:1<>EndToEndId:1", "", "", "", "" },
                new string[] { "?xml\\Document\\CstmrCdtTrfInitn\\PmtInf\\CdtTrfTxInf\\PmtId\\InstrId", "", "", "", "^.{1,35}$", "1～35文字で指定してください。", "" },
                new string[] { "?xml\\Document\\CstmrCdtTrfInitn\\PmtInf\\CdtTrfTxInf\\PmtId\\EndToEndId", "", "", "", "^.{1,35}$", "1～35文字で指定してください。", "" },
                new string[] { "?xml\\Document\\CstmrCdtTrfInitn\\PmtInf\\CdtTrfTxInf\\Amt", "InstdAmt:1", "InstdAmt:1", "", "", "", "" },
                new string[] { "?xml\\Document\\CstmrCdtTrfInitn\\PmtInf\\CdtTrfTxInf\\Amt\\InstdAmt", "", "", "", "^[0-9]{1,18}(\\.[0-9]{1,5})?$", "金額は数値（小数5桁以内）、通貨コード（Ccy）は英大文字3桁で指定してください。", "^Ccy=\"[A-Z]{3}\"$" },
                new string[] { "?xml\\Document\\CstmrCdtTrfInitn\\PmtInf\\CdtTrfTxInf\\ChrgBr", "", "", "", "^(DEBT|CRED|SHAR|SLEV)$", "DEBT、CRED、SHAR、SLEVのいずれかを指定してください。", "" },
                new string[] { "?xml\\Document\\CstmrCdtTrfInitn\\PmtInf\\CdtTrfTxInf\\CdtrAgt", "FinInstnId:1", "FinInstnId:1", "", "", "", "" },
                new string[] { "?xml\\Document\\CstmrCdtTrfInitn\\PmtInf\\CdtTrfTxInf\\CdtrAgt\\FinInstnId", "", "BICFI:1<>Nm:1", "", "", "", "" },
                new string[] { "?xml\\Document\\CstmrCdtTrfInitn\\PmtInf\\CdtTrfTxInf\\CdtrAgt\\FinInstnId\\BICFI", "", "", "", "^[A-Z0-9]{4}[A-Z]{2}[A-Z0-9]{2}([A-Z0-9]{3})?$", "8桁又は11桁のBICで指定してください。", "" },
                new string[] { "?xml\\Document\\CstmrCdtTrfInitn\\PmtInf\\CdtTrfTxInf\\CdtrAgt\\FinInstnId\\Nm", "", "", "", "^.{1,140}$", "1～140文字で指定してください。", "" },
                new string[] { "?xml\\Document\\CstmrCdtTrfInitn\\PmtInf\\CdtTrfTxInf\\Cdtr", "", "Nm:1<>PstlAdr:1", "", "", "", "" },
                new string[] { "?xml\\Document\\CstmrCdtTrfInitn\\PmtInf\\CdtTrfTxInf\\Cdtr\\Nm", "", "", "", "^.{1,140}$", "1～140文字で指定してください。", "" },
                new string[] { "?xml\\Document\\CstmrCdtTrfInitn\\PmtInf\\CdtTrfTxInf\\Cdtr\\PstlAdr", "", "StrtNm:1<>BldgNb:1<>PstCd:1<>TwnNm:1<>Ctry:1<>AdrLine:7", "", "", "", "" },
                new string[] { "?xml\\Document\\CstmrCdtTrfInitn\\PmtInf\\CdtTrfTxInf\\Cdtr\\PstlAdr\\StrtNm", "", "", "", "^.{1,70}$", "1～70文字で指定してください。", "" },
                new string[] { "?xml\\Document\\CstmrCdtTrfInitn\\PmtInf\\CdtTrfTxInf\\Cdtr\\PstlAdr\\BldgNb", "", "", "", "^.{1,16}$", "1～16文字で指定してください。", "" },
                new string[] { "?xml\\Document\\CstmrCdtTrfInitn\\PmtInf\\CdtTrfTxInf\\Cdtr\\PstlAdr\\PstCd", "", "", "", "^.{1,16}$", "1～16文字で指定してください。", "" },
                new string[] { "?xml\\Document\\CstmrCdtTrfInitn\\PmtInf\\CdtTrfTxInf\\Cdtr\\PstlAdr\\TwnNm", "", "", "", "^.{1,35}$", "1～35文字で指定してください。", "" },
                new string[] { "?xml\\Document\\CstmrCdtTrfInitn\\PmtInf\\CdtTrfTxInf\\Cdtr\\PstlAdr\\Ctry", "", "", "", "^[A-Z]{2}$", "国コード（英大文字2桁）で指定してください。", "" },
                new string[] { "?xml\\Document\\CstmrCdtTrfInitn\\PmtInf\\CdtTrfTxInf\\Cdtr\\PstlAdr\\AdrLine", "", "", "", "^.{1,70}$", "1～70文字で指定してください。", "" },
                new string[] { "?xml\\Document\\CstmrCdtTrfInitn\\PmtInf\\CdtTrfTxInf\\CdtrAcct", "Id:1", "Id:1<>Ccy:1", "", "", "", "" },
                new string[] { "?xml\\Document\\CstmrCdtTrfInitn\\PmtInf\\CdtTrfTxInf\\CdtrAcct\\Id", "", "", "IBAN<>Othr", "", "", "" },
                new string[] { "?xml\\Document\\CstmrCdtTrfInitn\\PmtInf\\CdtTrfTxInf\\CdtrAcct\\Id\\IBAN", "", "", "", "^[A-Z]{2}[0-9]{2}[a-zA-Z0-9]{1,30}$", "IBANの形式で指定してください。", "" },
                new string[] { "?xml\\Document\\CstmrCdtTrfInitn\\PmtInf\\CdtTrfTxInf\\CdtrAcct\\Id\\Othr", "Id:1", "Id:1", "", "", "", "" },
                new string[] { "?xml\\Document\\CstmrCdtTrfInitn\\PmtInf\\CdtTrfTxInf\\CdtrAcct\\Id\\Othr\\Id", "", "", "", "^.{1,34}$", "1～34文字で指定してください。", "" },
                new string[] { "?xml\\Document\\CstmrCdtTrfInitn\\PmtInf\\CdtTrfTxInf\\CdtrAcct\\Ccy", "", "", "", "^[A-Z]{3}$", "通貨コード（英大文字3桁）で指定してください。", "" },
                new string[] { "?xml\\Document\\CstmrCdtTrfInitn\\PmtInf\\CdtTrfTxInf\\Purp", "", "", "Cd<>Prtry", "", "", "" },
                new string[] { "?xml\\Document\\CstmrCdtTrfInitn\\PmtInf\\CdtTrfTxInf\\Purp\\Cd", "", "", "", "^.{1,4}$", "1～4文字で指定してください。", "" },
                new string[] { "?xml\\Document\\CstmrCdtTrfInitn\\PmtInf\\CdtTrfTxInf\\Purp\\Prtry", "", "", "", "^.{1,35}$", "1～35文字で指定してください。", "" },
                new string[] { "?xml\\Document\\CstmrCdtTrfInitn\\PmtInf\\CdtTrfTxInf\\RmtInf", "", "Ustrd:*", "", "", "", "" },
                new string[] { "?xml\\Document\\CstmrCdtTrfInitn\\PmtInf\\CdtTrfTxInf\\RmtInf\\Ustrd", "", "", "", "^.{1,140}$", "1～140文字で指定してください。", "" }
            });
        }

    }
}
