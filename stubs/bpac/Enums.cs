// Stand-in for the label printer's COM library: the enumerations that the two programs pass to it.
namespace bpac
{
    /// <summary>
    /// The tag memory that a call addresses. Nameplate is the user memory; Lock holds the EAS
    /// byte.
    /// </summary>
    public enum MemoryBank
    {
        Nameplate,
        Lock,
        Afi,
        Dsfid,
        MEMORY_BANK_USER = Nameplate
    }

    public enum UserDataFormat
    {
        Text,
        Hex,
        UD_FORMAT_HEXSTRING = Hex
    }

    public enum TagIdFormat
    {
        HexString
    }

    /// <summary>
    /// A closed device reports 0.
    /// </summary>
    public enum DeviceStatus
    {
        DEV_STATUS_OPEN = 1
    }

    public enum PrintOptionConstants
    {
        bcoDisableTagWriteCheck = 0x20000000
    }

    public enum ExportType
    {
        Bmp
    }
}
