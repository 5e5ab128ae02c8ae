/*
 * Supplies the rule table for an application header. The declaration must hold exactly one AppHdr
 * and carry fixed version, encoding and standalone attributes. AppHdr must hold exactly one each
 * of Fr, To, BizMsgIdr, MsgDefIdr and BizSvc, and carry a fixed namespace attribute. Below Fr and
 * To, each intermediate element is required exactly once, down to Id leaves whose values must be
 * exactly 14 digits. BizMsgIdr, MsgDefIdr and BizSvc must hold fixed literal values, and the
 * constructor installs the table, so each instance is ready for ErrorCheck.
 */
namespace MELBEREN.DalvaNo.MXCheckTool.MXCheckTool.ClientApi
{
    internal class BAHErrorChecker : AbstractErrorChecker
    {
        /// <summary>
        /// Each row reads path, minimum children, maximum children, either/or choices, value
        /// pattern, message and attribute pattern. Rows with an empty attribute pattern turn any
        /// attribute on that element into the undefined-attribute error. Rows with an empty value
        /// pattern accept any value that clears the character checks.
        /// </summary>
        public BAHErrorChecker()
        {
            // Paths are written with backslashes to match ConvertListPathToStringPath. Fr and To
            // have no count rules and are limited only by the either/or column. CreDt appears only
            // in the max list, so it is optional. In the CreDt pattern the fraction of a second
            // follows a literal dot.
            SetTeststring(new string[][] { new string[] { "?xml", "AppHdr:1", "AppHdr:1", "", "", "xmlのバージョンは1.0、取扱可能文字コードはUnicode（UTF-8）、[DTDの外部参照は有り]のファイルにのみ対応しています。", "^version=\"1.0\" encoding=\"UTF-8\" standalone=\"no\"\\?$" }, new string[] { "?xml\\AppHdr", "Fr:1<>To:1<>BizMsgIdr:1<>MsgDefIdr:1<>BizSvc:1", "Fr:1<>To:1<>BizMsgIdr:1<>MsgDefIdr:1<>BizSvc:1<>CreDt:1", "", "", "AppHdrの名前空間は「urn:iso:std:iso:20022:tech:xsd:head.001.001.02.01」にのみに対応しています。", "^xmlns=\"urn:iso:std:iso:20022:tech:xsd:head.001.001.02.01\"$" }, new string[] { "?xml\\AppHdr\\Fr", "", "", "OrgId<>FIId", "", "", "" }, new string[] { "?xml\\AppHdr\\Fr\\OrgId", "Id:1", "Id:1", "", "", "", "" }, new string[] { "?xml\\AppHdr\\Fr\\OrgId\\Id", "OrgId:1", "OrgId:1", "", "", "", "" }, new string[] { "?xml\\AppHdr\\Fr\\OrgId\\Id\\OrgId", "Othr:1", "Othr:1", "", "", "", "" }, new string[] { "?xml\\AppHdr\\Fr\\OrgId\\Id\\OrgId\\Othr", "Id:1", "Id:1", "", "", "", "" }, new string[] { "?xml\\AppHdr\\Fr\\OrgId\\Id\\OrgId\\Othr\\Id", "", "", "", "^[0-9]{14,14}$", "14桁の数字で指定してください。", "" }, new string[] { "?xml\\AppHdr\\Fr\\FIId", "FinInstnId:1", "FinInstnId:1", "", "", "", "" }, new string[] { "?xml\\AppHdr\\Fr\\FIId\\FinInstnId", "Othr:1", "Othr:1", "", "", "", "" }, new string[] { "?xml\\AppHdr\\Fr\\FIId\\FinInstnId\\Othr", "Id:1", "Id:1", "", "", "", "" }, new string[] { "?xml\\AppHdr\\Fr\\FIId\\FinInstnId\\Othr\\Id", "", "", "", "^[0-9]{14,14}$", "14桁の数字で指定してください。", "" }, new string[] { "?xml\\AppHdr\\To", "", "", "FIId<>OrgId", "", "", "" }, new string[] { "?xml\\AppHdr\\To\\FIId", "FinInstnId:1", "FinInstnId:1", "", "", "", "" }, new string[] { "?xml\\AppHdr\\To\\FIId\\FinInstnId", "Othr:1", "Othr:1", "", "", "", "" }, new string[] { "?xml\\AppHdr\\To\\FIId\\FinInstnId\\Othr", "Id:1", "Id:1", "", "", "", "" }, new string[] { "?xml\\AppHdr\\To\\FIId\\FinInstnId\\Othr\\Id", "", "", "", "^[0-9]{14,14}$", "14桁の数字で指定してください。", "" }, new string[] { "?xml\\AppHdr\\To\\OrgId", "Id:1", "Id:1", "", "", "", "" }, new string[] { "?xml\\AppHdr\\To\\OrgId\\Id", "OrgId:1", "OrgId:1", "", "", "", "" }, new string[] { "?xml\\AppHdr\\To\\OrgId\\Id\\OrgId", "Othr:1", "Othr:1", "", "", "", "" }, new string[] { "?xml\\AppHdr\\To\\OrgId\\Id\\OrgId\\Othr", "Id:1", "Id:1", "", "", "", "" }, new string[] { "?xml\\AppHdr\\To\\OrgId\\Id\\OrgId\\Othr\\Id", "", "", "", "^[0-9]{14,14}$", "14桁の数字で指定してください。", "" }, new string[] { "?xml\\AppHdr\\BizMsgIdr", "", "", "", "^Foreign_Remittance$", "Foreign_Remittanceを指定してください。", "" }, new string[] { "?xml\\AppHdr\\MsgDefIdr", "", "", "", "^pain.001.001.09.01$", "pain.001.001.09.01を指定してください。", "" }, new string[] { "?xml\\AppHdr\\BizSvc", "", "", "", "^PUT$", "ビジネスサービスコードにはPUTを指定してください。", "" }, new string[] { "?xml\\AppHdr\\CreDt", "", "", "", "^[0-9]{4}-[0-9]{2}-[0-9]{2}T[0-9]{2}:[0-9]{2}:[0-9]{2}(\\.[0-9]{1,3})?$", "YYYY-MM-DDThh:mm:ssの形式で指定してください。", "" } });
        }

    }
}
