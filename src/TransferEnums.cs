/*
 * Explicit numeric values keep each member's meaning fixed even if members are reordered; the
 * enums name the conversion method, progress status and target format.
 */
namespace PDFtoTxt
{
    internal enum TransferMethod
    {
        Img = 0,
        Txt = 1,
        Other = 2,
        Ocr = 3,
        WordOcr = 4,
        ImageOcr = 5,
    }

    internal enum TransferStatus
    {
        Waiting = 0,
        Processing = 1,
        Fail = 2,
        Success = 3,
    }

    internal enum TransferType
    {
        Word = 0,
        Excel = 1,
        Image = 2,
        Html = 3,
        Epub = 4,
        Txt = 5,
        Xml = 6,
    }
}
