// Stand-in for Uniject's ITestableComponent: a component that lives on a TestableGameObject.
namespace Uniject
{
    public interface ITestableComponent
    {
        TestableGameObject Obj { get; }
    }
}
