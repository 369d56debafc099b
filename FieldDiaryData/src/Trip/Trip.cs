/*
 * Declares Trip, a class with no state or members beyond its parameterless constructor.
 */
namespace FieldDiaryData.Trip
{
    public class Trip
    {
        public Trip()
        {
        }
    }
}
