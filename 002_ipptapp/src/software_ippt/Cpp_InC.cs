/*
 * Scales 16-bit audio sample buffers in place, using volume levels read from a shared TONE_TABLE.
 * RegisterVolumeController stores the table pointer, and setMultiplier sets the gain added per
 * level step. MicVolumeAmplifier uses the mic level. IncomingVolumeAmplifier picks the handset or
 * speaker level from the phone status. Both clamp each scaled sample to the short range before
 * writing it back.
 */
using System;
using System.Security;
using System.Security.Permissions;
using System.Windows.Forms;

public class VolController:IDisposable
{

		// Added 2012.08.24 MOD for 'Audio Local Setting' to what A company offer. Start.
	private unsafe TONE_TABLE* ptr_ToneTableRef;
	/// <summary>
	/// Gain added per level step. Both stay 0 until setMultiplier runs, and with 0 every level
	/// works out to a gain of 1.0, so buffers pass through unchanged.
	/// </summary>
	private float microphoneMultiplier;
	private float voiceMultiplier;

	public unsafe VolController()
	{
		ptr_ToneTableRef = null;
		microphoneMultiplier = 0;
		voiceMultiplier = 0;
	}

	/// <summary>
	/// Stores the pointer itself, not a copy, so later level changes in the table are seen by each
	/// amplifier call. Nothing in this class frees it. A null argument returns false and keeps any
	/// earlier registration.
	/// </summary>
	public unsafe bool RegisterVolumeController(TONE_TABLE* toneTableRef)
	{
		if(null != toneTableRef)
		{
			ptr_ToneTableRef = toneTableRef;
			return true;
		}
		return false;
	}

	/// <summary>
	/// Falls back to level 5 when no table is registered or the stored level lies outside 0..12, so
	/// callers always get a value in 0..12.
	/// </summary>
	public unsafe int getMicValue()
	{
		if(null != ptr_ToneTableRef)
		{
			if(ptr_ToneTableRef->m_Mic < 0 || ptr_ToneTableRef->m_Mic > 12)
			{
				return 5;
			}
			return ptr_ToneTableRef->m_Mic;
		}
		return 5;
	}
	
	/// <summary>
	/// The value is stored as given. getMicValue maps anything outside 0..12 to 5 when it is read
	/// back.
	/// </summary>
	public unsafe void setMicValue(int micVol)
	{
		if(null != ptr_ToneTableRef)
		{
			ptr_ToneTableRef->m_Mic = micVol;
		}
	}
		// for V3.0.0.0 - 12 Level
	public unsafe bool MicVolumeAmplifier(sbyte* in_buffer,int in_len)
	{
		// in_len counts bytes and the buffer is walked as 16-bit samples, so in_len 1 processes
		// nothing yet still returns true. Without a registered table the level defaults to 5. With
		// multiplier 0.25 and level 3, the gain is 0.25 * 4 + 1 = 2.0, so a sample of 20000
		// becomes 40000 and is clamped to 32767, while -100 becomes -200.
		if(in_len > 0 && null != in_buffer)
		{
			float _flValue;
			short* ptr_ShortBuf = (short*)in_buffer;
			
			int micVol = getMicValue();
			float nVol;
			if(micVol >= -1 && micVol <= 12)
			{
				// Level 0 means a gain of exactly 1, so samples pass through unchanged.
				if(0 == micVol)
				{
					nVol = 1.0f;
				}
				else
				{
					nVol = microphoneMultiplier * (micVol + 1) + 1.0f;
				}
			}
			else
			{
				nVol = 1.25f;
			}

			short _tmpBuffer;
			uint indx = (uint)(in_len >> 1);
			if(indx > 0)
			{
				do
				{
					_tmpBuffer = *ptr_ShortBuf;
					_flValue = _tmpBuffer * nVol;
					
					// Zero samples take the else branch and stay 0. The inner sign checks write 0
					// whenever scaling flipped a sample's sign.
					if(_tmpBuffer > 0)
					{
						if(_flValue < 32767)
						{
							if(0 > _flValue)
								*ptr_ShortBuf = (short)0;
							else *ptr_ShortBuf = (short)((double)_flValue);
						}
						else *ptr_ShortBuf = (short)32767;
					}
					else
					{
						if(_flValue > -32768)
						{
							if(0 < _flValue)
								*ptr_ShortBuf = (short)0;
							else *ptr_ShortBuf = (short)((double)_flValue);
						}
						else *ptr_ShortBuf = (short)-32768;
					}
					// Advances two bytes, which is one sample.
					ptr_ShortBuf = (short*)( (byte*)ptr_ShortBuf + 2);
					indx--;
				} while(indx > 0);
			}
			return true;
		}
		return false;
	}
		// for V3.0.0.0 - SPK and handset should be amplified separately & increase 8->12 level
	public unsafe bool IncomingVolumeAmplifier(byte* in_buffer, int in_len, int SP_PHONE_STATUS)
	{
		// Returns false without touching the buffer when no table is registered, the length is not
		// positive, or the status is outside 0..3.
		if( (null != in_buffer) && (null != ptr_ToneTableRef) && (in_len > 0) && (SP_PHONE_STATUS > -1 && SP_PHONE_STATUS < 4))
		{
			float _flValue;
			short* ptr_ShortBuffer;
			
			int nlevelHS, nlevelSP;
			float voiceVol = 0;
			// Status 0 uses the handset level (0..3) with gain voiceMultiplier * (2n + 1) + 1, so
			// 0.6 and level 2 give 0.6 * 5 + 1 = 4.0. Statuses 1..3 use the speaker level (0..11)
			// with gain voiceMultiplier * (n + 1) + 1, so level 11 gives 0.6 * 12 + 1 = 8.2.
			nlevelHS = ptr_ToneTableRef->m_HS;
			nlevelSP = ptr_ToneTableRef->m_SP;
			ptr_ShortBuffer = (short*)in_buffer;
			// SP Status
			// 0 : HANDSET //
			// 1 : SP_ON	  //
			// 2 : RING	  //
			// 3 : PAGING	  //
			if( (0 == SP_PHONE_STATUS) )
			{
				if(nlevelHS > -1 && nlevelHS < 4)
				{
					if(0 != nlevelHS)
					{
						voiceVol = voiceMultiplier * (nlevelHS * 2 + 1) + 1.0f;
					}
					else
					{
						// (*a) if value == 0 i.e. nlevel == 0
						// do nothing but pass audio sample directly.
						voiceVol = 1.0f;
					}
				}
			}
			else
			{
				if(nlevelSP > -1 && nlevelSP < 12)
				{
					if(0 != nlevelSP)
					{
						voiceVol = voiceMultiplier * (nlevelSP + 1) + 1.0f;
					}
					else
					{
						// see *a comment.
						voiceVol = 1.0f;
					}
				}
			}
			short _tmpBuffer;
			uint indx = (uint)(in_len >> 1);
			
			if(indx > 0)
			{
				do
				{
					_tmpBuffer = *ptr_ShortBuffer;
					_flValue = _tmpBuffer * voiceVol;	
					// _flValue having cast from float to double because it will be assigned
					// to smaller primitive type. e.g. short 
					if(_tmpBuffer > 0)
					{
						if(_flValue < 32767)
						{
							if(0 > _flValue)
								*ptr_ShortBuffer = (short)0;
							else					
								*ptr_ShortBuffer = (short)((double)_flValue);
						}
						else	*ptr_ShortBuffer = (short)32767;
					}
					else
					{
						if(_flValue > -32768)
						{
							if(0 < _flValue)
								*ptr_ShortBuffer = (short)0;
							else					
								*ptr_ShortBuffer = (short)((double)_flValue);
						}
						else	*ptr_ShortBuffer = (short)-32768;
					}
					ptr_ShortBuffer = (short*)( (byte*)ptr_ShortBuffer + 2);
					indx--;
				} while(indx > 0);
			}
			return true;
		}
		return false;
	}
	/// <summary>
	/// Non-positive arguments fall back to 0.25 for the mic and 0.6 for voice, so after this call
	/// both multipliers are positive.
	/// </summary>
	public unsafe void setMultiplier(float micMult, float voiceMult)
	{
		if(micMult > 0)
		{
			microphoneMultiplier = micMult;
		}
		else
		{
			microphoneMultiplier = 0.25f;
		}
		
		if(voiceMult > 0)
		{
			voiceMultiplier = voiceMult;
		}
		else
		{
			voiceMultiplier = 0.6f;
		}
	}

	/// <summary>
	/// Only suppresses finalization. The registered table is not released here.
	/// </summary>
	public void Dispose()
	{
		GC.SuppressFinalize(this);
	}
	// Added 2012.08.24 MOD for 'Audio Local Setting' to what A company offer.. End.
};
