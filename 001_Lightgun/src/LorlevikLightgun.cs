namespace Lightgun
{
    public class LorlevikLightgun
    {
    }
}
