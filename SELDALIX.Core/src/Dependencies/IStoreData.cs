namespace SELDALIX.Core.Dependencies
{
    /// <summary>
    /// Images and files kept on the phone, named by file name.
    /// </summary>
    public interface IStoreData
    {
        bool ImageExist(string fileName);
        void SaveImage(string fileName, byte[] data);
        byte[] LoadImage(string fileName);
        byte[] GetImageAsBytes(string fileName);
        string GetImagePath(string fileName);
        byte[] LoadFile(string path);
    }
}
