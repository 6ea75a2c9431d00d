/*
 * Detects Mifare-family cards through a PC/SC card terminal library and reads their UID and data
 * blocks. Open hooks insert and remove events on the shared CardTerminalManager singleton and
 * starts it, optionally keeping only terminals whose name contains a filter; on insertion the card
 * is acquired, its ATR prefix picks _CardType, and the handle is stored and its UID read into
 * _CardNrId. Block access needs SetAuthentificationData first, then AuthenticateToRead or
 * AuthenticateToWrite (load key, then authenticate), then Read or Write. _ErrorState is shared:
 * once it is not NO_ERROR, Read, Write and both authentication steps return it at once until a
 * successful UID read or Close resets it.
 */
using System;
using System.Collections.Generic;
using Subsembly.SmartCard;
using System.Diagnostics;

namespace VELSATO.RFID
{
    public class MifarePCSCReader : BasicChipReader
    {
        /// <summary>
        /// Set by CheckAtr when an ATR matches and reset to Unknown when the card is removed.
        /// </summary>
        public enum MifareCardType 
        { 
            Unknown = 0, 
            ISO14443APART3_GENERAL,
            Mifare1K, 
            Mifare4K, 
            DesfireEV1, 
            PlusS, 
            UltralightC 
        };

        /// <summary>
        /// Holds the handle of the card that passed the ATR check; it is set by HandleInsertedCard
        /// and cleared by the remove event, and every card command goes through it.
        /// </summary>
        private CardHandle _aCard;
        /// <summary>
        /// True only after Open's startup succeeded; it stops a second Open from hooking the events
        /// again and tells the finalizer whether to call Close.
        /// </summary>
        private bool _ReaderStarted;
        /// <summary>
        /// Reader-owned data filled by SetAuthentificationData; its key list feeds
        /// SendAuthenticationToReader, its data definitions feed ReadData, and its PortName is the
        /// fallback terminal filter in Open.
        /// </summary>
        private MifareChipReaderData _KeyData;
        protected MifareCardType _CardType;

        public MifarePCSCReader()
        {
            this._aCard = null;

            this._ReaderStarted = false;
            this._ErrorState = ChipcardErrors.NO_ERROR;


            this._KeyData = new MifareChipReaderData();
            this._CardIdNrLen = 8;
        }

        public bool CardInReader
        {
            // True means an accepted card is present, not that its UID read succeeded.
            get 
            {
                if (this._aCard == null)
                    return false;
                return true;
            }
        }
        
        /// <summary>
        /// The finalizer closes only a reader that started the shared terminal manager, so a
        /// collected reader does not shut it down under another instance.
        /// </summary>
        ~ MifarePCSCReader()
        {
            if (this._ReaderStarted)
                this.Close();
            this._KeyData = null;
        }

        private bool StartupCardTerminalManager(string strFilterReader = "")
        {
            bool bResult = false;

            try
            {
                int i = 0;
                // The counter i only numbers trace lines so a log shows how far startup got; the
                // A, B and C prefixes mark the passes of the filter loops.
                Trace.WriteLine(i.ToString());
                i++;
                // The CardTerminalRegistry holds the configurations of all observed CardTerminals
                // in the system. During startup of the CardTerminalManager, it obtains its initial
                // list of terminals from the registry.
                CardTerminalRegistry aReg = new CardTerminalRegistry(false);
                Trace.WriteLine(i.ToString());
                i++;
                // ... so we load and configure the CardTerminalRegistry will the current configuration...
                aReg.LoadRegistry();
                Trace.WriteLine(i.ToString());
                i++;
                // ... and let it discover new terminals...
                aReg.AutoRegisterPcSc();
                Trace.WriteLine(i.ToString());
                i++;
                // ... and in case we have a filterreader
                if (strFilterReader != "")
                {
                    // Terminals to drop are collected first and revoked in a second loop, so the
                    // registry is not changed while it is being enumerated.
                    List<CardTerminalConfig> camReaderToRevoke = new List<CardTerminalConfig>();
                    Trace.WriteLine(i.ToString());
                    i++;
                    camReaderToRevoke.Clear();
                    Trace.WriteLine(i.ToString());
                    i++;
                    foreach (CardTerminalConfig ctc in aReg)
                    {
                        // A case-sensitive substring test: the filter "Reader 1" keeps "USB Reader
                        // 1" and also "USB Reader 10", and revokes every other terminal.
                        if (!ctc.AssignedName.Contains(strFilterReader))
                        {
                            Trace.WriteLine("A" + i.ToString());
                            i++;
                            camReaderToRevoke.Add(ctc);
                        }
                    }
                    Trace.WriteLine(i.ToString());
                    i++;
                    foreach (CardTerminalConfig ctc in camReaderToRevoke)
                    {
                        Trace.WriteLine("B" + i.ToString());
                        i++;
                        aReg.Revoke(ctc);
                    }
                    Trace.WriteLine("C" + i.ToString());
                    i++;
                    camReaderToRevoke.Clear();
                    camReaderToRevoke = null;

                }
                Trace.WriteLine(i.ToString());
                i++;
                // ... and store the changes.
                aReg.SaveRegistry();
                Trace.WriteLine(i.ToString());
                i++;
               
                // Now we're done with the configuration section, so let the CardTerminalManager
                // gather the setup the card terminals...
                int nTerminals = CardTerminalManager.Singleton.Startup(false);
                Trace.WriteLine(i.ToString());
                i++;
                    // ... and query the discovered readers slot names.
                    string[] SlotNames = CardTerminalManager.Singleton.GetSlotNames();

                // With zero terminals the manager is shut down again and false is returned, which
                // Open turns into -1.
                if (nTerminals > 0)
                {
                    // Startup was successful
                    bResult = true;
                }
                else
                {
                    // CardTerminalManager didn't find anything, so revoke its startup
                    CardTerminalManager.Singleton.Shutdown();
                }

            }
            catch (Exception ex)
            {
                // Any exception during registry setup or startup is only traced, and the method
                // reports failure.
                Trace.WriteLine(ex.ToString());
                bResult = false;
            }

            return bResult;
        }
        private void Singleton_CardRemovedEvent(object aSender, CardTerminalEventArgs aEventArgs)
        {
            // CardTerminalManager informs about the removed card.
            this._aCard = null; 
            // Only the handle and the card type are cleared; _ErrorState and _CardNrId keep their
            // last values.
            this._CardType = MifarePCSCReader.MifareCardType.Unknown;
        }
        private void Singleton_CardInsertedEvent(object aSender, CardTerminalEventArgs aEventArgs)
        {
            // CardTerminalManager informs about insert card.
            System.Diagnostics.Trace.WriteLine("CARD INSERTED");
            // Each insertion reruns the whole acquire, ATR check and UID read.
            HandleInsertedCard(aEventArgs.Slot);
            System.Diagnostics.Trace.WriteLine("CARD INSERTED END");

        }
        /// <summary>
        /// Acquires the card in the given slot, maps any activation failure to _ErrorState, and
        /// keeps the handle only if the ATR is one of the known prefixes.
        /// </summary>
        private void HandleInsertedCard(CardTerminalSlot aCardSlot)
        {
            // Each array is compared by CheckAtr as a prefix of the card's ATR.
            byte[] MifareAtr = {0x3b,0x8f,0x80,0x01,0x80,0x4f,0x0c,0xa0,0x00,0x00,0x03,0x06,0x03,0x00,0x01 };
            byte[] MifareAtr4K = { 0x3b, 0x8f, 0x80, 0x01, 0x80, 0x4f, 0x0c, 0xa0, 0x00, 0x00, 0x03, 0x06, 0x03, 0x00, 0x02 };
            byte[] MifareAtrPlusS = { 0x3b, 0x8f, 0x80, 0x01, 0x80, 0x4f, 0x0c, 0xa0, 0x00, 0x00, 0x03, 0x06, 0x03, 0xFF, 0x88 };
            byte[] MifareAtrDesfireEV1 = { 0x3b, 0x81, 0x80, 0x01, 0x80, 0x80 };
            // This array equals the first 13 bytes of the 1K, 4K and Plus S arrays, so it has to
            // be tested after them for the more specific types to win.
            byte[] MifareAtrIso14443General = { 0x3b, 0x8f, 0x80, 0x01, 0x80, 0x4f, 0x0c, 0xa0, 0x00, 0x00, 0x03, 0x06, 0x03};


            try
            {


                CardActivationResult resActivation = CardActivationResult.NoCard;
                CardHandle aCard = null;

                // Try to acquire the card in the observed slot
                try
                {
                    aCard = aCardSlot.AcquireCard(CardTypes.ProcessorCards, out resActivation);
                }
                catch (Exception ex) 
                {
                    // On an exception the method returns here, so _aCard keeps whatever it held
                    // before this insertion.
                    aCard = null;
                    System.Diagnostics.Trace.WriteLine("Exception at aCardSlot.AcquireCard(CardTypes.ProcessorCards, out nActivationResult) :: " + ex.Message);

                    this._ErrorState = ChipcardErrors.READER_ERROR_AQUIRE_CARD;
                    resActivation = CardActivationResult.UnresponsiveCard;
                    return;
                }

                // On any result other than Success, the error is recorded, the terminal is reset
                // and processing stops without touching _aCard.
                if (resActivation != CardActivationResult.Success)
                {
                    // Acquisition failed
                    if (aCard == null)
                    {
                        // No card at all
                        _ErrorState = ChipcardErrors.NO_CARD;
                    }
                    else
                    {
                        // We have a card, but further initialisation failed
                        switch (resActivation)
                        {
                            case CardActivationResult.NoCard:
                                _ErrorState = ChipcardErrors.NO_CARD;
                                break;

                            case CardActivationResult.UnresponsiveCard:
                                _ErrorState = ChipcardErrors.DEFECTIVE_CARD;
                                break;

                            case CardActivationResult.CardInUse:
                                _ErrorState = ChipcardErrors.READER_IN_USE;
                                break;

                            // Any other activation result is reported as NO_CARD_POWER.
                            default:
                                _ErrorState = ChipcardErrors.NO_CARD_POWER;
                                break;
                        }
                    }

                    System.Diagnostics.Trace.WriteLine("slot.CardTerminal.ResetCardTerminal() :: " + aCardSlot.CardTerminalName);
                    System.Diagnostics.Trace.WriteLine("Reason: " + this._ErrorState.ToString());
                    // The terminal is reset before returning after any failed activation.
                    aCardSlot.CardTerminal.ResetCardTerminal();
                    System.Diagnostics.Trace.WriteLine("slot.CardTerminal.ResetCardTerminal() :: DONE");

                    // Cancel further processing
                    return;
                }
                byte[] bAtr = aCard.GetATR();

                // The tests run in this order and stop at the first match, so only the matching
                // CheckAtr call sets _CardType; a Plus S ATR is recorded as Mifare1K.
                if( CheckAtr( bAtr,MifareAtr, MifareCardType.Mifare1K) ||
                    CheckAtr(bAtr, MifareAtr4K, MifareCardType.Mifare4K) ||
                    CheckAtr(bAtr, MifareAtrPlusS, MifareCardType.Mifare1K) ||
                    CheckAtr(bAtr, MifareAtrDesfireEV1, MifareCardType.DesfireEV1) ||
                    CheckAtr(bAtr, MifareAtrIso14443General, MifareCardType.ISO14443APART3_GENERAL))
                {
                    // The handle is stored before ReadChipCardNumber, because that method reads
                    // through _aCard and returns NO_CARD while it is null.
                    this._aCard = aCard;

                    if (this.ReadChipCardNumber() == 0)
                    {
                        this._ErrorState = ChipcardErrors.NO_ERROR;
                    }
                    else
                    {
                        // The card stays stored, but READ_ERROR now makes Read, Write and
                        // authentication return at once until a later successful UID read.
                        this._ErrorState = ChipcardErrors.READ_ERROR;
                    }
                }
                else
                {
                    // A card with an unmatched ATR is dropped, so CardInReader reports false.
                    this._aCard = null;
                    this._ErrorState = ChipcardErrors.UNKNOWN_CARD;
                }

               
            }
            catch (Exception exe)
            {
                // Exceptions after acquisition are only traced; state stays as set up to that
                // point.
                System.Diagnostics.Trace.WriteLine("CARD INSERTED EXCEPTION: " + exe.Message);
            }
        }

        /// <summary>
        /// returns found reader.
        /// </summary>
        /// <returns></returns>
        public override string[] GetReaders()
        {
            // Lists terminals from a freshly loaded and auto-registered registry on each call,
            // independent of Open and of the manager's startup.
            string[] astrReader;

            try
            {
                CardTerminalRegistry aReg = new CardTerminalRegistry(false);
                aReg.LoadRegistry();
                
                // Let the registry automatically detect usb readers...
                aReg.AutoRegisterPcSc();

                // The array is sized from the registry count and filled in enumeration order.
                astrReader = new string[aReg.Count];
                int i = 0;
                foreach (CardTerminalConfig ctc in aReg)
                {
                    astrReader[i] = ctc.AssignedName;
                    i++;
                }
            }
            catch
            {
                // On any exception a single message string is returned in place of names, so a
                // one-element result is not proof that one reader exists.
                astrReader = new string[1];
                astrReader[0] = "No PC/SC Mifare Reader found!";
            }
            return astrReader;
        }
        public override int Open(string strPortName)
        {
            // strPortName is used as a terminal-name filter, not as a serial port.
            int iRet = 0;
            


            // If startup fails, the handlers are detached again, so a second Open attaches them
            // only once.
            if (!this._ReaderStarted)
            {
                // Hook up the needed card terminal change events
                CardTerminalManager.Singleton.CardInsertedEvent += new CardTerminalEventHandler(this.Singleton_CardInsertedEvent);
                CardTerminalManager.Singleton.CardRemovedEvent += new CardTerminalEventHandler(this.Singleton_CardRemovedEvent);


                // An empty argument falls back to the stored PortName; if both are empty, no
                // filter is applied and every terminal is kept.
                if (strPortName == "" && this._KeyData.PortName != "")
                {
                    strPortName = this._KeyData.PortName;
                }

                bool bStartOk = this.StartupCardTerminalManager(strPortName);

                // On failure the handlers attached above are detached again and -1 is returned;
                // when already started, Open returns 0 without doing anything.
                if (!bStartOk)
                {
                    iRet = -1;
                    CardTerminalManager.Singleton.CardInsertedEvent -= new CardTerminalEventHandler(this.Singleton_CardInsertedEvent);
                    CardTerminalManager.Singleton.CardRemovedEvent -= new CardTerminalEventHandler(this.Singleton_CardRemovedEvent);
                }
                else
                {
                    this._ReaderStarted = true;
                }            
                
            }
            return iRet;
        }
        public override int Close()
        {
            try
            {
                // The shared manager is shut down whenever it is started, whichever instance
                // started it; exceptions are swallowed and 0 is always returned.
                if (CardTerminalManager.Singleton.StartedUp)
                {
                    CardTerminalManager.Singleton.CardInsertedEvent -= new CardTerminalEventHandler(this.Singleton_CardInsertedEvent);
                    CardTerminalManager.Singleton.CardRemovedEvent -= new CardTerminalEventHandler(this.Singleton_CardRemovedEvent);

                    CardTerminalManager.Singleton.Shutdown();
                }
            }
            catch
            {
            }

            // Clearing the error lets Read and Write work again after a reopen; _aCard itself is
            // not cleared here.
            this._ErrorState = ChipcardErrors.NO_ERROR;

            this._ReaderStarted = false;


            return 0;
        }


        /// <summary>
        /// Does not check _ErrorState, so a successful read here clears an earlier error.
        /// </summary>
        public override int ReadChipCardNumber()
        {
            int iRet = 0;
            if (this._aCard == null)
            {
                this._ErrorState = ChipcardErrors.NO_CARD;
                iRet = (int)this._ErrorState;
            }

            if (iRet == 0)
            {

                iRet = this.ReadUID();

            }

            return iRet;
        }


        protected int ReadUID()
        {

            int iRet = 0;

            // A GET DATA pseudo-APDU with class 0xFF and expected length 0, so the reader returns
            // the whole UID whatever its length.
            CardCommandAPDU Command = new CardCommandAPDU(255, 0xCA, 0x00, 0x00, 0);

            // try three attempts to read UID
            for (int i=0; i<3; i++)
            {
                try
                {
                    CardResponseAPDU aResponse = this._aCard.SendCommand(Command);
                    if (!aResponse.IsSuccessful || aResponse.Lr == 0)
                    {
                        this._CardNrId = string.Empty;
                        this._ErrorState = ChipcardErrors.READ_ERROR;
                        iRet = (int)this._ErrorState;
                    }
                    else
                    {
                        byte[] bUid = aResponse.GetData();
                        // The UID bytes become upper-case hex without separators, e.g. 04 A1 B2 C3
                        // gives "04A1B2C3".
                        this._CardNrId = BitConverter.ToString(bUid).Replace("-", "");

                        this._ErrorState = ChipcardErrors.NO_ERROR;
                        iRet = (int)this._ErrorState;

                        break;
                    }

                }
                catch
                {
                    this._CardNrId = string.Empty;
                    this._ErrorState = ChipcardErrors.READ_ERROR;
                    iRet = (int)this._ErrorState;
                }
            }

            return iRet;
        }

        protected int Read4ByteUID()
        {

            int iRet = 0;

            // Same as ReadUID except the expected length is fixed at 4 bytes.
            CardCommandAPDU Command = new CardCommandAPDU(255, 0xCA, 0x00, 0x00, 4);

            // try three attempts to read UID
            for (int i = 0; i < 3; i++)
            {
                try
                {
                    CardResponseAPDU aResponse = this._aCard.SendCommand(Command);
                    if (!aResponse.IsSuccessful || aResponse.Lr == 0)
                    {
                        this._CardNrId = string.Empty;
                        this._ErrorState = ChipcardErrors.READ_ERROR;
                        iRet = (int)this._ErrorState;
                    }
                    else
                    {
                        byte[] bUid = aResponse.GetData();
                        this._CardNrId = BitConverter.ToString(bUid).Replace("-", "");

                        this._ErrorState = ChipcardErrors.NO_ERROR;
                        iRet = (int)this._ErrorState;

                        break;
                    }

                }
                catch
                {
                    this._CardNrId = string.Empty;
                    this._ErrorState = ChipcardErrors.READ_ERROR;
                    iRet = (int)this._ErrorState;
                }
            }

            return iRet;
        }

        protected int Read7ByteUID()
        {

            int iRet = 0;

            // Same as ReadUID except the expected length is fixed at 7 bytes.
            CardCommandAPDU Command = new CardCommandAPDU(255, 0xCA, 0x00, 0x00, 7);

            // try three attempts to read UID
            for (int i = 0; i < 3; i++)
            {
                try
                {
                    CardResponseAPDU aResponse = this._aCard.SendCommand(Command);
                    if (!aResponse.IsSuccessful || aResponse.Lr == 0)
                    {
                        this._CardNrId = string.Empty;
                        this._ErrorState = ChipcardErrors.READ_ERROR;
                        iRet = (int)this._ErrorState;
                    }
                    else
                    {
                        byte[] bUid = aResponse.GetData();
                        this._CardNrId = BitConverter.ToString(bUid).Replace("-", "");

                        this._ErrorState = ChipcardErrors.NO_ERROR;
                        iRet = (int)this._ErrorState;

                        break;
                    }

                }
                catch
                {
                    this._CardNrId = string.Empty;
                    this._ErrorState = ChipcardErrors.READ_ERROR;
                    iRet = (int)this._ErrorState;
                }
            }

            return iRet;
        }

        /// <summary>
        /// Sets the authentification data.
        /// </summary>
        /// <param name="ChipreaderData">The chipreader data.</param>
        /// <returns></returns>
        public override int SetAuthentificationData(BasicChipReaderData ChipreaderData)
        {
            // The argument must be a MifareChipReaderData; any other type makes this cast throw.
            MifareChipReaderData Data = (MifareChipReaderData)ChipreaderData;

            // Earlier keys are cleared before the new ones are added, so keys from a previous call
            // do not stay selectable.
            this._KeyData.ClearKeys();

            this._KeyData.PortName = Data.PortName;

            // The entries are added to the reader's own lists, so later changes to the argument's
            // lists do not alter which entries are held.
            foreach (MifareKey Key in Data.Keys)
            {
                this._KeyData.Keys.Add(Key);
            }

            foreach (MifareDataDefinition MifareDataBlock in Data.DataDef)
            {
                this._KeyData.DataDef.Add(MifareDataBlock);
            }

            return 0;
        }

        public override int AuthenticateToWrite(byte BlockNr, char KeyType, byte KeyNumber)
        {
            int iRet = 0;

            // The key has to be loaded into the reader before authentication; a failed load or a
            // missing key is returned and authentication is skipped.
            iRet = this.SendAuthenticationToReader(KeyType, KeyNumber);
            if (iRet == 0)
            {
                iRet = this.Authenticate(BlockNr, KeyType, KeyNumber);
            }

            return iRet;
        }

        public override int AuthenticateToRead(byte BlockNr, char KeyType, byte KeyNumber)
        {
            int iRet = 0;

            // Same two steps as AuthenticateToWrite.
            iRet = this.SendAuthenticationToReader(KeyType, KeyNumber);
            if (iRet == 0)
            {
                iRet = this.Authenticate(BlockNr, KeyType, KeyNumber);
            }
            return iRet;
        }



        /// <summary>
        /// This procedure is used to read the content of a block. See also ReadData().
        /// </summary>
        /// <param name="iBlockNr">Block number to read</param>
        /// <param name="NrOfBytes">Amount of bytes that are read.</param>
        /// <param name="bData">Read data.</param>
        /// <returns>Zero indicates success, otherwise it is an error code</returns>
        public override int Read(int iBlockNr, int NrOfBytes, byte[] bData)
        {
            int iRet = 0;
            // A stored error from any earlier step blocks the read until the error is cleared.
            if (this._ErrorState != ChipcardErrors.NO_ERROR)
                return (int)this._ErrorState;

            if (this._aCard == null)
            {
                this._ErrorState = ChipcardErrors.NO_CARD;
                iRet = (int)this._ErrorState;
            }

            if (iRet == 0)
            {

                // READ BINARY with the block number in P2 and the length as Le; both are cast to
                // byte, so block 260 addresses block 4.
                CardCommandAPDU Command = new CardCommandAPDU(255, 0xB0, 0x00, (byte)iBlockNr, (byte)NrOfBytes);
                CardResponseAPDU Response = this._aCard.SendCommand(Command);
                // A failed read is recorded as AUTH_ERROR, which then blocks later calls too.
                if (Response.IsSuccessful == false || Response.Lr == 0)
                {
                    this._ErrorState = ChipcardErrors.AUTH_ERROR;
                    iRet = (int)this._ErrorState;
                }
                else
                {
                    byte[] bResp = Response.GetData();
                    // bData must hold at least NrOfBytes, and the response must be at least that
                    // long, or BlockCopy throws.
                    System.Buffer.BlockCopy(bResp, 0, bData, 0, NrOfBytes);
                }
            }
            return iRet;

        }


        /// <summary>
        /// This procedure is used to write data to a block. The block must be previously authentificated with the correct key. See also WriteData().
        /// </summary>
        /// <param name="iBlockNr">Block number to write.</param>
        /// <param name="NrOfBytes">Count of bytes to write.</param>
        /// <param name="bData">Data to write.</param>
        /// <returns>Zero indicates success, otherwise it is an error code.</returns>
        public override int Write(int iBlockNr, int NrOfBytes, byte[] bData)
        {
            int iRet = 0;
            if (this._ErrorState != ChipcardErrors.NO_ERROR)
                return (int)this._ErrorState;

            if (this._aCard == null)
            {
                this._ErrorState = ChipcardErrors.NO_CARD;
                iRet = (int)this._ErrorState;
            }

            if (iRet == 0)
            {
                // UPDATE BINARY with the block number in P2 and NrOfBytes as the data length.
                CardCommandAPDU Command = new CardCommandAPDU(255, 0xD6, 0x00, (byte)iBlockNr, bData, (byte)NrOfBytes);
                CardResponseAPDU Response = this._aCard.SendCommand(Command);
                if (Response.IsSuccessful == false)
                {
                    this._ErrorState = ChipcardErrors.AUTH_ERROR;
                    iRet = (int)this._ErrorState;
                }
            }
            return iRet;
        }



        /// <summary>
        /// Loads the 6-byte key whose type and number match into the reader's key slot, numbered by
        /// KeyNumber. Returns KEY_NOT_AVAILABLE if no stored key matches. Type matching is case-sensitive here,
        /// unlike in Authenticate.
        /// </summary>
        private int SendAuthenticationToReader(char KeyType, byte KeyNumber)
        {
            int iRet = 0;

            if (this._ErrorState != ChipcardErrors.NO_ERROR)
                return (int)this._ErrorState;

            if (this._aCard == null)
            {
                this._ErrorState = ChipcardErrors.NO_CARD;
                iRet = (int)this._ErrorState;
            }

            if (iRet == 0)
            {
                // Determine the KEY according to the KeyType (A or B) and the KeyNumber
                bool bKeyFound = false;
                foreach (MifareKey mKey in this._KeyData.Keys)
                {
                    // The key type match is exact, so 'a' does not match a stored 'A'.
                    if (KeyType == mKey.KeyType && KeyNumber == mKey.KeyNumber)
                    {
                        bKeyFound = true;

                        byte[] bData = new byte[6];
                        // Only the first 6 bytes of the stored key are sent; a shorter KeyByte
                        // makes BlockCopy throw.
                        System.Buffer.BlockCopy(mKey.KeyByte, 0, bData, 0, 6);

                        // LOAD KEYS writes the key into the reader slot numbered by P2.
                        CardCommandAPDU Command = new CardCommandAPDU(255, 0x82, 0x00, mKey.KeyNumber, bData);
                        CardResponseAPDU Response = this._aCard.SendCommand(Command);
                        if (Response.IsSuccessful == false)
                        {
                            this._ErrorState = ChipcardErrors.AUTH_ERROR;
                            iRet = (int)this._ErrorState;
                        }
                        // The loop continues after a successful load, so every matching key is
                        // loaded; it stops only on a failed one.
                        if (iRet != 0)
                            break;
                    }
                }

                // KEY_NOT_AVAILABLE is returned without changing _ErrorState.
                if (bKeyFound == false)
                    iRet = (int)ChipcardErrors.KEY_NOT_AVAILABLE;
            }
            return iRet;
        }

        /// <summary>
        /// This function realy authenticates.
        /// Prior to calling this method it is neccecary to set the mifare key.
        /// For this please call the SendAuthenticationToReader method with the correct key.
        /// </summary>
        /// <param name="BlockNr">The block nr.</param>
        /// <param name="KeyType">Type of the key. eg: 'A'.</param>
        /// <param name="KeyNumber">The key number. eg: 0 for dynamic A key</param>
        /// <returns></returns>
        private int Authenticate(byte BlockNr, char KeyType, byte KeyNumber)
        {
            int iRet = 0;

            if (this._ErrorState != ChipcardErrors.NO_ERROR)
                return (int)this._ErrorState;

            if (this._aCard == null)
            {
                this._ErrorState = ChipcardErrors.NO_CARD;
                iRet = (int)this._ErrorState;
            }

            if (iRet == 0)
            {
                // Authentication data: version byte, block number as a two-byte value (high byte
                // 0), key type code and reader key slot.
                byte[] bData = new byte[5];
                bData[0] = 0x01;
                bData[1] = 0x00;
                bData[2] = BlockNr;

                // Any key type other than 'A' or 'a' is treated as key B.
                if (KeyType == 'A' || KeyType == 'a')
                {
                    bData[3] = 0x60;
                }
                else
                {
                    bData[3] = 0x61;
                }
                bData[4] = KeyNumber;

                // GENERAL AUTHENTICATE with the five data bytes; a failure sets AUTH_ERROR and
                // blocks later block access.
                CardCommandAPDU Command = new CardCommandAPDU(255, 0x86, 0x00, 0x00, bData);
                CardResponseAPDU Response = this._aCard.SendCommand(Command);
                if (Response.IsSuccessful == false)
                {
                    this._ErrorState = ChipcardErrors.AUTH_ERROR;
                    iRet = (int)this._ErrorState;
                }
            }

            return iRet;
        }


        protected virtual bool CheckAtr(byte[] bAtr, byte[] MifareAtr, MifareCardType Type = MifareCardType.Mifare1K)
        {
            bool bRet = true;

            // An ATR shorter than the pattern cannot match; a longer one matches when the pattern
            // is its prefix, so a 15-byte 1K ATR also matches the 13-byte general pattern.
            if (bAtr.Length < MifareAtr.Length)
            {
                return false;
            }
            for (int i = 0; i < MifareAtr.Length; i++)
            {
                if (bAtr[i] != MifareAtr[i])
                {
                    bRet = false;
                    break;
                }
            }

            if (bRet)
            {
                // The card type is recorded as a side effect of a match.
                this._CardType = Type;
            }

            return bRet;
        }

        public virtual int ReadData(string Name, ref byte[] bData)
        {
            int iRet = 0;

            MifareDataDefinition MifareDataBlock;

            // An unknown name leaves the definition null, so 0 is returned with bData untouched.
            MifareDataBlock = this._KeyData.GetDataDef(Name);

            char chKeyType = 'A';
            byte bNrKey = 0;

            if (MifareDataBlock != null)
            {
                // Get Key from DataBlock definition
                try
                {
                    // KeyToUse holds the key type and a one-digit key number, e.g. "A0" gives 'A'
                    // and 0 and "B1" gives 'B' and 1; a string shorter than 2 characters or a
                    // non-digit second character yields -100.
                    chKeyType = Convert.ToChar(MifareDataBlock.KeyToUse.Substring(0, 1));
                    bNrKey = Convert.ToByte(MifareDataBlock.KeyToUse.Substring(1, 1));
                }
                catch
                {
                    iRet = -100;
                }
                if (iRet == 0)
                {
                    iRet = this.AuthenticateToRead((byte)MifareDataBlock.DataBlockNumber, chKeyType, bNrKey);
                    if (iRet == 0)
                    {
                        // The whole 16-byte block is always read, and only the defined slice is
                        // copied out.
                        byte[] bTemp = new byte[16];

                        //read the datablock back to bTemp
                        iRet = this.Read(MifareDataBlock.DataBlockNumber, 16, bTemp);
                        if (iRet == 0)
                        {
                            // Copies DataLen bytes starting at DataBlockOffset; the offset plus
                            // the length must stay within 16, and bData must already hold DataLen
                            // bytes, since it is not reallocated.
                            System.Buffer.BlockCopy(bTemp, MifareDataBlock.DataBlockOffset, bData, 0, MifareDataBlock.DataLen);
                        }
                    }
                }

            }
            return iRet;
        }




    }
}
