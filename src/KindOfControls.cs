/*
 * Numbering shared by the factories. Kind counts control types from Label = 0 to Jump = 5. Move
 * names the image slots OFF = 0 and ON = 1, and Move.Num (2) sizes the two-image arrays.
 */
namespace ZenteTra
{
    public static class KindOfControls
    {
        public enum Kind
        {
            Label,
            Lump,
            Momentary,
            Radio,
            Togle,
            Jump,
            Num
        }

        public enum Move
        {
            OFF,
            ON,
            Num
        }
    }
}
