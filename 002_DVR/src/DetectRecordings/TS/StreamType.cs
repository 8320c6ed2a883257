/*
 * Defines byte constants naming special MPEG-2 packetized stream identifier values, so other code
 * can compare header bytes against readable names.
 */
namespace DVR.DetectRecordings.TS
{

	public struct StreamType 
	{
		public const byte program_stream_map = 0xBC;
		public const byte private_stream_1 = 0xBD;
		public const byte ECM_stream = 0xF0;
		public const byte EMM_stream = 0xF1;
		public const byte DSMCC_stream = 0xF2;
		public const byte ITU_T_Rec_H_222_1_type_E = 0xF8;
		public const byte program_stream_directory = 0xFF;
		/// <summary>
		/// The constants are not in numeric order: 0xFD is listed after 0xFF.
		/// </summary>
		public const byte blu_ray_audio_stream = 0xFD;
		public const byte padding_stream = 0xBE;
		public const byte private_stream_2 = 0xBF;
	}
}
