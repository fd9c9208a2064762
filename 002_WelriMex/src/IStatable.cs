/*
 * Lets a type switch to state T and get back that state's processor.
 */
using PelbeLor.Library;

public interface IStatable<T>
{
    IStateProcessor ChangeState(T state, bool isForce = false);
}
