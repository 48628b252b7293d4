/*
 * Declares four values, GridH, GridV, Fan and Circle, numbered 0 to 3.
 */
namespace briveria.model
{
    public enum GridDefaultType
    {
        GridH, GridV, Fan, Circle
    }
}
