/*
 * Holds seven independent on/off flags, one per action name; nothing here sets or links them.
 */
namespace NorlaTro
{
    class Button_State
    {
        public bool save { get; set; }

        public bool download { get; set; }

        public bool clear { get; set; }

        public bool delete { get; set; }

        public bool restore { get; set; }

        public bool upload { get; set; }

        public bool setup { get; set; }
    }
}
