/*
 * Kinds of content; each name is the last part of a content key.
 */
namespace teldeno.Enums;

public enum ContentType
{
    Materials,
    PDFExams,
    GoogleFormsExams,
    InteractiveExams,
    Videos
}
