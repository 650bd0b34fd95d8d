namespace Dune_Explorer_2 {
    
    
    public enum VideoType
    {
        File = 0,
        Folder = 1
    }
}
