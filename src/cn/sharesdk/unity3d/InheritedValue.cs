/*
 * Holds one shared instance exposed through the static VALUE field.
 */
namespace cn.sharesdk.unity3d
{
    public class InheritedValue
    {
        public static readonly InheritedValue VALUE = new InheritedValue();
    }
}
