/*
 * Levels carry explicit values, Easy 50, Normal 100 and Hard 200, declared in descending order.
 */
namespace Irrelevant.Assets.Scripts.Menu
{
    public enum ComplexityDegree
    {
        Hard = 200,
        Normal = 100,
        Easy = 50        
    }
}
