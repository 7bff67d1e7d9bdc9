/*
 * Plain holder for two settable strings, version and urlArchivos, with no logic.
 */
namespace Almacen
{
    class VersionesPrograma
    {
        public string version { get; set; }
        
        public string urlArchivos { get; set; }
    }
}
