// Stand-in for mshtml.HTMLDocument, the COM interface of a loaded HTML document. There is no COM
// here, so nothing implements it.
namespace mshtml
{
    public interface HTMLDocument
    {
    }
}
