// Stand-in for the emulated processor, a device that this code does not hold: it has only the
// program counter, and a step moves it to the next address, wrapping at the end of the ROM.
namespace HP25LP
{
    public class Processor
    {
        public int PC = 0;

        public void Step(byte[] ROM)
        {
            PC = (PC + 1) % ROM.Length;
        }
    }
}
