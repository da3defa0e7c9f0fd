/*
 * Holds one integer value, set at construction and changeable afterward.
 */
namespace ComponentOneDataGridPrintFailureDemo
{
    public class Foo
    {
        public Foo(int i)
        {
            NumValue = i;
        }
        public int NumValue { get; set; }
    }
}
