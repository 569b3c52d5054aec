# Writes the blank A4 placeholder templates of the coordinate-drawn forms (no fields):
# name -> page count, as each class reads its template (setPage numbers / createDocument).
import sys
PAGINE = {"TT2100": 2, "TT2112": 6, "TT2118": 7, "TT2119": 7, "TT2120": 1, "TT746": 2,
          "TT746C": 6, "DTT953I": 1, "DTT954I": 1, "PPC": 1, "NP4C": 1}

def pdf(n):
    objs = ["<< /Type /Catalog /Pages 2 0 R >>",
            "<< /Type /Pages /Kids [%s] /Count %d >>"
            % (" ".join("%d 0 R" % (3 + i) for i in range(n)), n)]
    objs += ["<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595.27 841.89] /Resources << >> >>"] * n
    out, offs = b"%PDF-1.4\n", []
    for i, o in enumerate(objs):
        offs.append(len(out))
        out += b"%d 0 obj\n%s\nendobj\n" % (i + 1, o.encode())
    x = len(out)
    out += b"xref\n0 %d\n0000000000 65535 f \n" % (len(objs) + 1)
    out += b"".join(b"%010d 00000 n \n" % o for o in offs)
    return out + b"trailer\n<< /Size %d /Root 1 0 R >>\nstartxref\n%d\n%%%%EOF\n" % (len(objs) + 1, x)

for nome, n in PAGINE.items():
    open(nome + ".pdf", "wb").write(pdf(n))
