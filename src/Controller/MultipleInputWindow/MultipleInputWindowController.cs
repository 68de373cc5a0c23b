/*
 * Holds an Errors enumeration whose only value is Ok.
 */
namespace Planet.Controller.MultipleInputWindow
{
    public class MultipleInputWindowController
    {
        public enum Errors
        {
            Ok
        }
    }
}
