/*
 * Render modes for UI particles: billboard or stretched billboard.
 */
namespace UiParticles
{
    public enum UiParticleRenderMode
    {
        Billboard = 0,
        StreachedBillboard = 1
    }
}
