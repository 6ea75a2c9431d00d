// Stand-in for the Subsembly.SmartCard PC/SC library and a reader on it, a device: one terminal
// (CardTerminal.StandIn) holding a Mifare Classic 1K card (StandInCard: 16 sectors x 4 blocks in
// memory, keys A and B in each sector trailer, access bits not enforced). The terminal answers the
// reader APDUs MifarePCSCReader sends: GET DATA (UID), LOAD KEY, GENERAL AUTHENTICATE, READ BINARY
// and UPDATE BINARY. Only the members MifarePCSCReader calls, plus InsertCard/RemoveCard.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Subsembly.SmartCard
{
    public delegate void CardTerminalEventHandler(object aSender, CardTerminalEventArgs aEventArgs);

    public enum CardTypes { ProcessorCards = 1 }

    public enum CardActivationResult { Success, NoCard, UnresponsiveCard, CardInUse }

    public class CardTerminalEventArgs : EventArgs
    {
        public CardTerminalEventArgs(CardTerminalSlot slot) { Slot = slot; }
        public CardTerminalSlot Slot { get; }
    }

    public class CardTerminalConfig
    {
        public CardTerminalConfig(string name) { AssignedName = name; }
        public string AssignedName { get; }
    }

    /// <summary>The configured terminals; SaveRegistry keeps them for the manager's Startup.</summary>
    public class CardTerminalRegistry : IEnumerable
    {
        internal static List<string> Saved = new List<string>();
        private List<CardTerminalConfig> _Configs = new List<CardTerminalConfig>();

        public CardTerminalRegistry(bool bSystem) { }
        public bool LoadRegistry()
        {
            _Configs = Saved.ConvertAll(n => new CardTerminalConfig(n));
            return _Configs.Count > 0;
        }
        public void AutoRegisterPcSc()
        {
            if (!_Configs.Exists(c => c.AssignedName == CardTerminal.StandIn.Name))
                _Configs.Add(new CardTerminalConfig(CardTerminal.StandIn.Name));
        }
        public void Revoke(CardTerminalConfig config) { _Configs.Remove(config); }
        public void SaveRegistry() { Saved = _Configs.ConvertAll(c => c.AssignedName); }
        public int Count { get { return _Configs.Count; } }
        public IEnumerator GetEnumerator() { return _Configs.GetEnumerator(); }
    }

    public class CardTerminalManager
    {
        public static CardTerminalManager Singleton { get; } = new CardTerminalManager();
        public event CardTerminalEventHandler CardInsertedEvent;
        public event CardTerminalEventHandler CardRemovedEvent;
        public bool StartedUp { get; private set; }

        /// <summary>Starts the registered terminals; a card already in one is reported as inserted.</summary>
        public int Startup(bool bAutoRegister)
        {
            int n = CardTerminalRegistry.Saved.Contains(CardTerminal.StandIn.Name) ? 1 : 0;
            StartedUp = n > 0;
            if (StartedUp && CardTerminal.StandIn.Card != null)
                RaiseCardEvent(true);
            return n;
        }
        public void Shutdown() { StartedUp = false; }
        public string[] GetSlotNames()
        {
            return StartedUp ? new[] { CardTerminal.StandIn.Name } : new string[0];
        }
        internal void RaiseCardEvent(bool inserted)
        {
            CardTerminalEventHandler h = inserted ? CardInsertedEvent : CardRemovedEvent;
            if (h != null)
                h(this, new CardTerminalEventArgs(CardTerminal.StandIn.Slot));
        }
    }

    public class CardTerminalSlot
    {
        internal CardTerminalSlot(CardTerminal terminal) { CardTerminal = terminal; }
        public CardTerminal CardTerminal { get; }
        public string CardTerminalName { get { return CardTerminal.Name; } }
        public CardHandle AcquireCard(CardTypes types, out CardActivationResult result)
        {
            result = CardTerminal.Card == null ? CardActivationResult.NoCard : CardActivationResult.Success;
            return CardTerminal.Card == null ? null : new CardHandle(CardTerminal);
        }
    }

    public class CardHandle
    {
        private readonly CardTerminal _Terminal;
        internal CardHandle(CardTerminal terminal) { _Terminal = terminal; }
        public byte[] GetATR()
        {
            // Every handle returns these same fixed bytes whatever card was acquired, whereas a
            // real card handle reports the answer to reset of the card actually in the reader.
            return new byte[] { 0x3B, 0x8F, 0x80, 0x01, 0x80, 0x4F, 0x0C, 0xA0, 0x00, 0x00, 0x03, 0x06, 0x03, 0x00, 0x01, 0x00, 0x00, 0x00, 0x00, 0x6A };
        }
        public CardResponseAPDU SendCommand(CardCommandAPDU command) { return _Terminal.Transmit(command.Bytes); }
    }

    public class CardCommandAPDU
    {
        internal byte[] Bytes;
        public CardCommandAPDU(byte cla, byte ins, byte p1, byte p2, int le) { Bytes = new byte[] { cla, ins, p1, p2, (byte)le }; }
        public CardCommandAPDU(byte cla, byte ins, byte p1, byte p2, byte[] data) : this(cla, ins, p1, p2, data, -1) { }
        public CardCommandAPDU(byte cla, byte ins, byte p1, byte p2, byte[] data, int le)
        {
            Bytes = new byte[5 + data.Length + (le < 0 ? 0 : 1)];
            Bytes[0] = cla; Bytes[1] = ins; Bytes[2] = p1; Bytes[3] = p2; Bytes[4] = (byte)data.Length;
            data.CopyTo(Bytes, 5);
            if (le >= 0) Bytes[Bytes.Length - 1] = (byte)le;
        }
    }

    public class CardResponseAPDU
    {
        private readonly byte[] _Data;
        private readonly int _SW;
        internal CardResponseAPDU(byte[] data, int sw) { _Data = data ?? new byte[0]; _SW = sw; }
        public bool IsSuccessful { get { return _SW == 0x9000; } }
        public int Lr { get { return _Data.Length; } }
        public byte[] GetData() { return (byte[])_Data.Clone(); }
    }

    /// <summary>A Mifare Classic 1K card: block 0 holds the UID, every sector trailer transport keys FF..FF.</summary>
    public class StandInCard
    {
        public readonly byte[] Uid;
        public readonly byte[] Memory = new byte[64 * 16];
        public StandInCard(byte[] uid)
        {
            Uid = uid;
            uid.CopyTo(Memory, 0);
            Memory[4] = (byte)(uid[0] ^ uid[1] ^ uid[2] ^ uid[3]);
            for (int s = 0; s < 16; s++)
            {
                int t = (s * 4 + 3) * 16;
                for (int i = 0; i < 16; i++) Memory[t + i] = 0xFF;
                Memory[t + 6] = 0xFF; Memory[t + 7] = 0x07; Memory[t + 8] = 0x80; Memory[t + 9] = 0x69;
            }
        }
    }

    /// <summary>The reader: key slots it was loaded with, the sector last authenticated, the card in its field.</summary>
    public class CardTerminal
    {
        public static CardTerminal StandIn { get; } = new CardTerminal("Stand-in PC/SC Reader 0");

        internal readonly string Name;
        internal readonly CardTerminalSlot Slot;
        private readonly byte[][] _Keys = new byte[32][];
        private int _AuthSector = -1;

        private CardTerminal(string name)
        {
            Name = name;
            Slot = new CardTerminalSlot(this);
            Card = new StandInCard(new byte[] { 0x3A, 0x7C, 0x21, 0x9E });
        }

        public StandInCard Card { get; private set; }

        public void InsertCard(StandInCard card)
        {
            Card = card;
            _AuthSector = -1;
            CardTerminalManager.Singleton.RaiseCardEvent(true);
        }
        public void RemoveCard()
        {
            Card = null;
            _AuthSector = -1;
            CardTerminalManager.Singleton.RaiseCardEvent(false);
        }
        public void ResetCardTerminal() { _AuthSector = -1; }

        internal CardResponseAPDU Transmit(byte[] a)
        {
            if (Card == null) return new CardResponseAPDU(null, 0x6400);
            if (a[0] != 0xFF) return new CardResponseAPDU(null, 0x6E00);
            int lc = a.Length > 5 ? a[4] : 0;
            byte[] data = new byte[lc];
            Array.Copy(a, 5, data, 0, lc);
            int le = a.Length == 5 ? a[4] : (a.Length > 5 + lc ? a[5 + lc] : 0);
            int block = (a[2] << 8) | a[3];
            switch (a[1])
            {
                case 0xCA: // GET DATA: UID
                    byte[] uid = new byte[le == 0 ? Card.Uid.Length : Math.Min(le, Card.Uid.Length)];
                    Array.Copy(Card.Uid, uid, uid.Length);
                    return new CardResponseAPDU(uid, 0x9000);
                case 0x82: // LOAD KEY into slot P2
                    if (lc != 6 || a[3] >= _Keys.Length) return new CardResponseAPDU(null, 0x6700);
                    _Keys[a[3]] = data;
                    return new CardResponseAPDU(null, 0x9000);
                case 0x86: // GENERAL AUTHENTICATE: 01, block MSB, block LSB, 60/61, key slot
                    _AuthSector = -1;
                    if (lc != 5 || data[0] != 1 || data[4] >= _Keys.Length) return new CardResponseAPDU(null, 0x6700);
                    block = (data[1] << 8) | data[2];
                    byte[] key = _Keys[data[4]];
                    if (block >= 64 || key == null || (data[3] != 0x60 && data[3] != 0x61)) return new CardResponseAPDU(null, 0x6300);
                    int at = (block | 3) * 16 + (data[3] == 0x60 ? 0 : 10);
                    for (int i = 0; i < 6; i++)
                        if (Card.Memory[at + i] != key[i]) return new CardResponseAPDU(null, 0x6300);
                    _AuthSector = block / 4;
                    return new CardResponseAPDU(null, 0x9000);
                case 0xB0: // READ BINARY
                    if (block >= 64 || block / 4 != _AuthSector) return new CardResponseAPDU(null, 0x6982);
                    byte[] read = new byte[le == 0 ? 16 : Math.Min(le, 16)];
                    Array.Copy(Card.Memory, block * 16, read, 0, read.Length);
                    if ((block & 3) == 3) Array.Clear(read, 0, Math.Min(6, read.Length)); // key A never reads back
                    return new CardResponseAPDU(read, 0x9000);
                case 0xD6: // UPDATE BINARY: 16 bytes, block 0 is the maker's
                    if (block >= 64 || block / 4 != _AuthSector) return new CardResponseAPDU(null, 0x6982);
                    if (lc != 16) return new CardResponseAPDU(null, 0x6700);
                    if (block == 0) return new CardResponseAPDU(null, 0x6986);
                    data.CopyTo(Card.Memory, block * 16);
                    return new CardResponseAPDU(null, 0x9000);
            }
            return new CardResponseAPDU(null, 0x6D00);
        }
    }
}
