namespace draleBex
{
    /// <summary>
    /// A bool held by reference, so a static flag (a view's visibility) is read and flipped in
    /// place by everyone who shares the instance.
    /// </summary>
    public class BoolWraper
    {
        public bool Val { get; set; }
    }
}
