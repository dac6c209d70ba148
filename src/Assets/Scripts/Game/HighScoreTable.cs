public class HighScoreTable{
	private int[] itsTable; //[0]=best, 0=empty
	private int itsUpdateRank;

	public HighScoreTable(int theSize){
		itsTable=new int[theSize];
	}
	public int this[int theRank]{
		get{return itsTable[theRank];}
	}
	public void ClearTable(){
		System.Array.Clear(itsTable,0,itsTable.Length);
	}

	//true when the score enters: the lower places move down and the last drops out
	public bool TestScore(int theScore){
		int theRank=itsTable.Length;
		// Strict >: a tie goes below its equal, and 0 never enters.
		while(theRank>0&&theScore>itsTable[theRank-1]){
			theRank--;
		}
		if(theRank==itsTable.Length){
			return false;
		}
		System.Array.Copy(itsTable,theRank,itsTable,theRank+1,itsTable.Length-theRank-1);
		itsTable[theRank]=theScore;
		itsUpdateRank=theRank;
		return true;
	}
	public (int,int) GetUpdate(){
		return (itsUpdateRank,itsTable[itsUpdateRank]);
	}

	//the scores in rank order, theBits bits each
	public byte[] MakeByteArrey(int theBits){
		// 8 scores at 10 bits: 80 bits, 10 bytes. Low bits first; bits above theBits are lost.
		var theBuffer=new byte[(itsTable.Length*theBits+7)/8];
		for(int i=0;i<itsTable.Length*theBits;i++){
			if(((itsTable[i/theBits]>>(i%theBits))&1)!=0){
				theBuffer[i/8]|=(byte)(1<<(i%8));
			}
		}
		return theBuffer;
	}
	/// <summary>
	/// theBuffer needs as many bytes as MakeByteArrey gives.
	/// </summary>
	public void LoadByteArrey(byte[] theBuffer,int theBits){
		ClearTable();
		for(int i=0;i<itsTable.Length*theBits;i++){
			if(((theBuffer[i/8]>>(i%8))&1)!=0){
				itsTable[i/theBits]|=1<<(i%theBits);
			}
		}
	}
}
