/*
 * Competency groups; each name is the middle part of a content key.
 */
namespace teldeno.Enums;

public enum ContentCategory
{
    BehavioralCompetencies,
    LanguageCompetencies,
    CognitiveAndTechnologicalCompetencies,
    EducationalCompetencies,
    Specialty
}
