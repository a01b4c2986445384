/*
 * Builds one ICMP echo request in the constructor and keeps its bytes for reuse. The constructor
 * serializes the packet once with a zero checksum, computes the checksum over those bytes, then
 * serializes it again with the checksum filled in. PingHost opens a raw ICMP socket and starts an
 * asynchronous send, then an asynchronous receive. It polls flags that the two callbacks set, and
 * gives each wait at most half the timeout. A reply of at least the packet size plus 20 bytes
 * counts as success.
 */
using System;
using System.Net;
using System.Net.Sockets;

namespace MediaTools
{
    /// <summary>
    /// Sends an ICMP echo request to a host and tells whether the reply came back in time.
    /// </summary>
    public class Ping
    {
        private const int SOCKET_ERROR = -1;
        private const int ICMP_ECHO = 8;
        private IPEndPoint ipepServer;
        private IPEndPoint ipEndPointFrom;
        /// <summary>
        /// dwStart holds the tick count at the start of each wait phase. nBytes receives the byte
        /// count from the receive callback.
        /// </summary>
        private int dwStart, nBytes;
        /// <summary>
        /// Set by the callbacks on other threads, polled by PingHost's loops, and reset at the
        /// start of each PingHost call.
        /// </summary>
        private bool bSendToReady, bReceiveFromReady;
        /// <summary>
        /// Passed by ref to BeginReceiveFrom and EndReceiveFrom, so it is overwritten with the
        /// endpoint of whoever replied.
        /// </summary>
        private EndPoint epFrom;
        int PacketSize;
        byte[] sendbuf;

        /// <summary>
        /// Milliseconds, compared against differences of Environment.TickCount. The send wait and
        /// the receive wait may each use up to half of it.
        /// </summary>
        int timeout;

        public Ping(string host, int timeout)
        {
            // Setup the destination endpoint
            IPHostEntry iphe = null;
            this.timeout=timeout;

            // Uses the first address the lookup returns. Port 0 is used because ICMP has no ports.
            iphe = Dns.GetHostByName(host);
            ipepServer = new IPEndPoint(
                iphe.AddressList[0], 0);

            // Get the local endpoint setup for the
            // ReceiveFrom "From" endpoint
            iphe = Dns.GetHostByName(Dns.GetHostName());
            ipEndPointFrom = new IPEndPoint(
                iphe.AddressList[0], 0);
            epFrom = ipEndPointFrom;

            // ICMP packet
            IcmpPacket packet = new IcmpPacket();
            // Type 8 with code 0 is an echo request.
            packet.Type = ICMP_ECHO;
            packet.SubCode = 0;
            // The checksum field must be zero while the checksum is computed over the packet.
            packet.CheckSum = UInt16.Parse("0");
            packet.Identifier = UInt16.Parse("45");
            packet.SequenceNumber = UInt16.Parse("0");
            int PingData = 32;
            packet.Data = new byte[PingData];

            //data
            for(int i=0;i<PingData;i++)
            {
                packet.Data[i] = (byte)'#';
            }
            // The 8-byte header (type 1, code 1, checksum 2, identifier 2, sequence 2) plus 32
            // data bytes gives 40.
            PacketSize =  PingData + 8;

            byte[] buffer = new byte[PacketSize];

            //serialize
            int cbReturned =0;
            cbReturned = Serialize(packet, buffer,PacketSize,  PingData  );

            if( cbReturned == SOCKET_ERROR )
                throw(new Exception("Failed to make packet"));

            // Cast to a double, divide, round up,
            // cast back to an int, and create a
            // new temporary ushort array
            double dcbReturned = Convert.ToDouble( cbReturned );
            // Rounds the byte count up to whole 16-bit words, so 40 bytes become 20 words.
            double dcbTemp = Math.Ceiling( dcbReturned / 2 );
            int cbTemp = Convert.ToInt32( dcbTemp );
            ushort[] usBuffer= new ushort[cbTemp];

            int k=0;
            for( int i=0; i < cbTemp; i++ )
            {
                // Words are read in machine byte order, and Serialize writes the checksum back in
                // that same order, which the ones'-complement sum tolerates.
                usBuffer[i] = BitConverter.ToUInt16(buffer, k);
                k+=2;
            }
            ushort usCheckSum = checksum(usBuffer, cbTemp);
            packet.CheckSum = usCheckSum;

            // Now that we have the checksum, serialize the packet again
            sendbuf= new byte[PacketSize];

            // Serialize the struct into a byte array.
            cbReturned = Serialize( packet, sendbuf, PacketSize, PingData  );

            // Check for socket error
            if( cbReturned == SOCKET_ERROR )
                throw(new Exception("Failed to make packet"));
        }

        /// <summary>
        /// If EndSendTo throws, the exception is swallowed and the flag stays false, so PingHost
        /// returns false after its wait.
        /// </summary>
        public void SendToDoneCallBack(IAsyncResult ar)
        {
            try 
            {
                // Retrieve the socket from the state object.
                Socket s = (Socket) ar.AsyncState;
                s.EndSendTo(ar);
                bSendToReady = true; 
            }
            catch(Exception ex) 
            {
            }		
        } 

        public void ReceiveFromDoneCallBack(IAsyncResult ar)
        {
            try 
            { 
                // Retrieve the socket from the state object.
                Socket s = (Socket) ar.AsyncState;
                // Returns the byte count and rewrites epFrom with the sender's endpoint.
                nBytes = s.EndReceiveFrom(ar, ref epFrom);
                bReceiveFromReady = true; 
            }
            catch(Exception ex) 
            {
            }		
        } 

        /// <summary>
        /// Each call creates and closes its own socket. It returns true only when a large enough
        /// datagram arrives within both waits.
        /// </summary>
        public bool PingHost()
        {

            // Reset control flags
            bReceiveFromReady = false; 
            bSendToReady = false; 

            // Create the socket
            Socket socket = new Socket(
                   AddressFamily.InterNetwork, SocketType.Raw, 
                   ProtocolType.Icmp ); 

            // Mark the start time
            dwStart = Environment.TickCount; 

            // Send the ICMP packet; the socket is closed if the send can't start.
            try
            {
                socket.BeginSendTo(sendbuf , 0, PacketSize, 
                    SocketFlags.None, 
                    ipepServer, 
                    new AsyncCallback(this.SendToDoneCallBack), 
                    socket );
            }
            catch
            {
                socket.Close();
                throw;
            }


            long retryTime =  0;
            // Spins without sleeping until the send callback fires or half the timeout passes; for
            // example, a timeout of 1000 allows about 500 ms.
            do 
            { 
                if(bSendToReady) 
                    break;
                retryTime = Environment.TickCount - dwStart;
            }while( retryTime <= timeout/2 );

            
            // If the send did not finish in time, the socket is closed and the ping reports
            // failure.
            if( !bSendToReady )
            {
                socket.Close();
                return false;
            }

            // SendTo finished so our buffer is free, now
            // let's get ready to receive 256 bytes
            byte[] ReceiveBuffer = new Byte[256];
            nBytes = 0;
            retryTime = 0;

            // Mark the timeout for the ReceiveFrom
            dwStart = Environment.TickCount; 

            // Call ReceiveFrom
            try
            {
                socket.BeginReceiveFrom (ReceiveBuffer, 0, 
                    ReceiveBuffer.Length, SocketFlags.None, 
                    ref epFrom, 
                    new AsyncCallback(this.ReceiveFromDoneCallBack), 
                    socket );
            }
            catch
            {
                socket.Close();
                throw;
            }


                
            do 
            {
                if(bReceiveFromReady) 
                {
                    socket.Close();
                    // A raw IPv4 socket delivers the 20-byte IP header before the ICMP message, so
                    // a 40-byte echo reply arrives as at least 60 bytes. The contents of the
                    // datagram are not inspected.
                    if( nBytes == SOCKET_ERROR ) 
                        return false;
                    else if( nBytes >= PacketSize + 20 ) 
                        return true;  
                    else 
                        return false; 
                }
                retryTime = Environment.TickCount - dwStart;
            }while(retryTime <= timeout/2);

            // The receive timed out. Closing the socket ends the pending receive, and its callback
            // swallows the resulting exception.
            socket.Close();

            return false; 
        } 
        
        /// <summary>
        /// Writes the fields in wire order into Buffer. It returns the bytes written, or
        /// SOCKET_ERROR when the total differs from PacketSize. Multibyte fields use BitConverter's
        /// machine byte order.
        /// </summary>
        static  public int Serialize
            (IcmpPacket packet, byte[] Buffer, int PacketSize, int PingData  )
        {

            int cbReturn = 0;

            // Serialize the struct
            int index    = 0;
            byte[] b_type  = new byte[]{packet.Type};
            byte[] b_code  = new byte[]{packet.SubCode};
            byte[] b_cksum = BitConverter.GetBytes(packet.CheckSum);
            byte[] b_id    = BitConverter.GetBytes(packet.Identifier);
            byte[] b_seq   = BitConverter.GetBytes(packet.SequenceNumber);

            Array.Copy(b_type, 0, Buffer, index,b_type.Length  ); 
            index += b_type.Length;

            Array.Copy(b_code, 0, Buffer, index,b_code.Length  ); 
            index += b_code.Length;

            Array.Copy(b_cksum, 0, Buffer, index,b_cksum.Length  ); 
            index += b_cksum.Length;

            Array.Copy(b_id, 0, Buffer, index,b_id.Length  ); 
            index += b_id.Length;

            Array.Copy(b_seq, 0, Buffer, index,b_seq.Length  ); 
            index += b_seq.Length;

            // Copies PingData bytes from Data, so Data and Buffer must be at least that long and
            // PacketSize long respectively.
            Array.Copy(packet.Data, 0, Buffer, index,PingData  ); 
            index += PingData;

            if(index != PacketSize)
            {
                cbReturn = SOCKET_ERROR;
                return cbReturn;
            }


            cbReturn = index;
            return cbReturn; 

        }

        /// <summary>
        /// Adds the first size words into an int, then folds the carries back into 16 bits.
        /// </summary>
        static public ushort checksum(ushort[] buffer, int size)
        {
            int cksum = 0;
            int counter=0;
            while(size >0 )
            {
                cksum +=  Convert.ToInt32(buffer[counter]);

                counter++;
                size --;
            }

            // For example, a sum of 0x23456 folds to 0x3456 + 0x2 = 0x3458. The next line adds any
            // carry that this addition produced, and the complement is truncated to 16 bits.
            cksum = (cksum >> 16) + (cksum & 0xffff);
            cksum += (cksum >>16);
            return (ushort)(~cksum);
        }


    }

    /// <summary>
    /// A plain holder of the header fields and payload, which Serialize lays out byte by byte.
    /// </summary>
    [Serializable]
    public class IcmpPacket
    {
        public byte Type;
        public byte SubCode;
        public ushort CheckSum;
        public ushort Identifier;
        public ushort SequenceNumber;
        public byte[] Data;
    }
}
