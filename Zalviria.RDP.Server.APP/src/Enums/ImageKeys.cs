namespace Zalviria.RDP.Server.APP.Enums
{
    /// <summary>
    /// Indexes of the images in the forms' image lists.
    /// </summary>
    internal enum ImageKeys
    {
        Group = 0,
    }
}
