/*
 * Checks that marshal_context's Dispose() calls Dispose() on each IDisposable in its clean-up list
 * and skips items that are not disposable.
 */
using msclr.interop;
using Xunit;

public class MarshalContextTests
{
    class Counted : System.IDisposable
    {
        public int m_Disposed;
        public void Dispose() { m_Disposed++; }
    }

    [Fact]
    public void DisposeDisposesEachDisposableAndSkipsTheRest()
    {
        var a = new Counted();
        var b = new Counted();
        var context = new marshal_context();
        context._clean_up_list.AddLast(a);
        // A string is not IDisposable, so Dispose() must pass over it without throwing.
        context._clean_up_list.AddLast("not disposable");
        context._clean_up_list.AddLast(b);
        context.Dispose();
        Assert.Equal(1, a.m_Disposed);
        Assert.Equal(1, b.m_Disposed);
        context.Dispose(); // the list is kept, so a second Dispose() disposes every item again
        Assert.Equal(2, a.m_Disposed);
    }
}
