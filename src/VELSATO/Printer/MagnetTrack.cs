namespace VELSATO.Printer
{
     /// <summary>
     /// Specifies the track that should be magnetize.
     /// </summary>
     public enum MagnetTrack : int
     { 
         /// <summary>
         /// ISO-Norm track 1 (BPI: 210)
         /// </summary>
         ISO_Track1   = 0,
         /// <summary>
         /// ISO-Norm track 2 (BPI: 75)
         /// </summary>
         ISO_Track2   = 1,
         /// <summary>
         /// ISO-Norm track 3 (BPI: 210)
         /// </summary>
         ISO_Track3   = 2,
         /// <summary>
         /// JIS I-Norm track 1 (BPI: 210)
         /// </summary>
         JIS_I_Track1 = 3,
         /// <summary>
         /// JIS I-Norm track 2 (BPI: 75)
         /// </summary>
         JIS_I_Track2 = 4,
         /// <summary>
         /// JIS I-Norm track 3 (BPI: 210)
         /// </summary>
         JIS_I_Track3 = 5,
         /// <summary>
         /// JIS II-Norm track 2 (BPI: 75)
         /// </summary>
         JIS_II       = 6        
     }
}
