// Stand-in for the label printer's COM library: the error codes of its calls.
namespace bpac
{
    /// <summary>
    /// The ErrorCode values of RfidClass and DocumentClass; 0 after a call that succeeded.
    /// </summary>
    internal enum Error
    {
        None,
        NotOpen,
        NoSuchDevice,
        NoSuchAntenna,
        NoSuchTag,
        OutOfRange,
        Locked,
        BadData,
        BadAction,
        NoDocument,
        NoSuchFile,
        NoSuchObject
    }

    /// <summary>
    /// Holds the ErrorCode that every call sets.
    /// </summary>
    public abstract class ErrorCodeHolder
    {
        internal Error error;

        public int ErrorCode
        {
            get { return (int)error; }
        }

        internal bool Ok()
        {
            error = Error.None;
            return true;
        }

        internal bool Fail(Error e)
        {
            error = e;
            return false;
        }
    }
}
