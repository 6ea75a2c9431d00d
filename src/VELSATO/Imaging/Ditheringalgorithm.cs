namespace VELSATO.Imaging
{
    /// <summary>
    /// Specifies the error diffusion algorithm that is used by the CImagingUART class<br />
    /// to convert a full color image to a black and white image. <br />
    /// When, for example, Stucki is specified as the error diffusion algorithm, <br />
    /// half the error is applied to the pixel 1 away, a fourth of the error is applied to the pixel 2 away, and <br />
    /// an eighth of the error is applied to the pixel 3 away.
    /// </summary>
    public enum Ditheringalgorithm : long
    {
        /// <summary>
        /// No error diffusion algorithm is applied to a full color image when it is converted to 
        /// a black and white image. 
        /// </summary>
        None,
        /// <summary>
        /// Floyd-Steinberg error diffusion is applied to a full color image when it is converted to
        /// a black and white image. 
        /// When Floyd-Steinberg is specified as the error diffusion algorithm, <br />
        /// 7/16 of the error is applied to the pixel 1 away, 
        /// 5/16 of the error is applied to the pixel 2 away, 
        /// 3/16 of the error is applied to the pixel 3 away, and 
        /// 1/16 of the error is applied to the pixel 4 away.
        /// </summary>
        FloydSteinberg,
        /// <summary>
        /// Fan error diffusion is applied to a full color image when it is converted to 
        /// a black and white image. 
        /// When Fan is specified as the error diffusion algorithm, <br />
        /// 1/2 of the error is applied to the pixel 1 away, 
        /// 1/8 of the error is applied to the pixel 2 away, 
        /// 1/8 of the error is applied to the pixel 3 away, and 
        /// 1/8 of the error is applied to the pixel 4 away.
        /// </summary>
        Fans,
        /// <summary>
        /// Jarvis error diffusion is applied to a full color image when it is converted to 
        /// a black and white image. 
        /// When Jarvis is specified as the error diffusion algorithm, <br />
        /// 7/48 of the error is applied to the pixel 1 away, 
        /// 5/48 of the error is applied to the pixel 2 away, 
        /// 3/48 of the error is applied to the pixel 3 away, and 
        /// 1/48 of the error is applied to the pixel 4 away.
        /// </summary>
        Jarvis,
        /// <summary>
        /// Stucki error diffusion is applied to a full color image when it is converted to 
        /// a black and white image. 
        /// When Stucki is specified as the error diffusion algorithm, <br />
        /// 1/2 of the error is applied to the pixel 1 away, 
        /// 1/4 of the error is applied to the pixel 2 away, 
        /// 1/8 of the error is applied to the pixel 3 away, and 
        /// 1/16 of the error is applied to the pixel 4 away.
        /// </summary>
        Stucki
    }
}
