/*
 * Declares an abstract base class with only an empty constructor and no members.
 */
namespace SELDALIX.Core.Model
{
    public abstract class BaseModel
    {
        public BaseModel()
        {
        }
    }
}
