namespace IntefaceAviFill
{
    /// <summary>
    /// One picture-transition effect: writes a frame to each path, from the base picture to the overlay.
    /// </summary>
    public interface IFillAviPic
    {
        bool CreateFillPic(string[] FilePathstrs, System.Drawing.Image ButtomImage, System.Drawing.Image TopImage);
    }
}
