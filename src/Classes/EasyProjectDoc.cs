namespace EasyControllerUtility.Classes
{
    /// <summary>
    /// The parsed result: project details plus the installation.
    /// </summary>
    public class EasyProjectDoc
    {
        //Informazioni generali
        public ProjectInformation ProjectInformation { get; set; }
        //Elementi da cui proviene il contenuto del documento
        public Installation Installation { get; set; }
    }
}
