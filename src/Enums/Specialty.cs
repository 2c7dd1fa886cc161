/*
 * Teaching subjects; each name is the first part of a content key.
 */
namespace teldeno.Enums;

public enum Specialty
{
    Arabic,
    English,
    Mathematics,
    Science,
    SocialStudies,
    Computer
}
