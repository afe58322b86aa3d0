/*
 * Declares an internal class whose only member is an empty public constructor.
 */
namespace melneDex.Updates {

    internal class _12_09_06_2019 {

        public _12_09_06_2019() {}
    }
}
