// BelteTix.Data.ClassType: which level of the class tree a class list shows.
namespace BelteTix.Data
{
    public enum ClassType
    {
        Main,
        Sub,
    }
}
